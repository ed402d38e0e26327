/*
 * Enumerates table identifiers with implicit values from zero, so NoTableTyp is the default.
 */
namespace Fennevia.DastawcyDanych.Protocol
{
	public enum TableAndElements
	{
		NoTableTyp,
		DEFINITION,
		MainInfo,
		TableR01,
		TableR02,
		TableR03,
		TableR03a,
		TableR03b,
		TableR03c,
		/// <summary>
		/// Follows TableR03c, so numeric order differs from name order.
		/// </summary>
		TableR02b,
		TableR02c,
		TableR02d,
		TableR02e,
		TableR04,
		TableR04a,
		TableR04b,
		TableR05,
		TableR05b,
		TableR05c,
		TableR05d,
		TableR05e,
		TableR05f,
		TableR05g,
		TableR05h,
		ZalacznikA,
		ZalacznikB,
		ZalacznikC,
		ZalacznikD,
		ZalacznikE
	}
}
