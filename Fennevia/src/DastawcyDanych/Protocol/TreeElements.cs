/*
 * Lists tree node kinds; HOME is zero, hence the default value.
 */
namespace Fennevia.DastawcyDanych.Protocol
{
	public enum TreeElements
	{
		HOME,
		Obiect,
		Contener,
		Stand,
		Room,
		Road,
		Lane
	}
}
