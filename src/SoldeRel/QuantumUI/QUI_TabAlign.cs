/*
 * Three serializable alignment choices, with Left as the default value zero.
 */
using UnityEngine;

namespace SoldeRel.QuantumUI
{
	[System.Serializable]
	public enum QUI_TabAlign
	{
		Left,
		Center,
		Right
	}
}
