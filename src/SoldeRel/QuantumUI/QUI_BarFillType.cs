/*
 * Three serializable fill choices numbered 0 to 2 by declaration order, so reordering changes any
 * stored values.
 */
using UnityEngine;

namespace SoldeRel.QuantumUI
{
	[System.Serializable]
	public enum QUI_BarFillType
	{
		Width,
		Height,
		FillAmount
	}
}
