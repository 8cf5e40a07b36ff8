/*
 * Six serializable animation choices, with None as the default value zero.
 */
using UnityEngine;

namespace SoldeRel.QuantumUI
{
	[System.Serializable]
	public enum QUI_ElementAnimationType
	{
		None,
		Name,
		Trigger,
		Bool,
		Int,
		Float
	}
}
