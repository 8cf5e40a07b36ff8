/*
 * Three serializable loading choices, with Instant as the default value zero.
 */
using UnityEngine;

namespace SoldeRel.QuantumUI
{
	[System.Serializable]
	public enum QUI_LoadType
	{
		Instant,
		LoadingUI,
		LoadingScene
	}
}
