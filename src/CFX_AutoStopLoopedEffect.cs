/*
 * Counts effectDuration down from each enable, then stops the particle system and its children
 * once and disables any CFX_Demo_Translate on the object, so it stops moving.
 */
using UnityEngine;

[RequireComponent (typeof(ParticleSystem))]
public class CFX_AutoStopLoopedEffect : MonoBehaviour {
	public float effectDuration = 2.5f;
	
	private float d;

	void OnEnable() {
		d = effectDuration;
	}
	
	void Update () {
		if (d > 0) {
			d -= Time.deltaTime;
			if (d <= 0) {
				GetComponent<ParticleSystem>().Stop(true);
                CFX_Demo_Translate demoCircle = gameObject.GetComponent<CFX_Demo_Translate>();
                if (demoCircle != null)
                {
                    demoCircle.enabled = false;
                }
			}
		}
	}
}
