/*
 * Holds a name and a label string, copied by value as a struct.
 */
namespace Fennevia.DastawcyDanych.Protocol
{
	internal struct UndoPoint
	{
		public string name, label;
	}
}
