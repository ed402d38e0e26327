/*
 * Lists three named values; NaN is zero and so the enum's default.
 */
namespace Fennevia.DastawcyDanych.BazaDanych
{
	public enum FuseType
	{
		NaN,
		RCD,
		Przetezeniowy
	}
}
