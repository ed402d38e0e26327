/*
 * Enumerates six kinds; Empty is zero and thus the default value.
 */
namespace Fennevia.DastawcyDanych.Protocol
{
	public enum ZalcznikiType
	{
		Empty,
		Ogledziny,
		Zalacznik2,
		Zalacznik3,
		Zalacznik4,
		Zalacznik5
	}
}
