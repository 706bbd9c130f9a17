/*
 * Combinable branch bit flags; zero matches no named member.
 */
using System;

namespace Jaldazo.Utils.Enums
{
	[Flags]
	public enum BranchStates
	{
		BenachrichtigenEmail = 1,
		BenachrichtigenFax = 2,
		VirtuellesLager = 4,
		Lager = 8,
		SekundärLager = 16,
		Versandstelle = 32
	}
}
