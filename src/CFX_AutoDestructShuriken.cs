/*
 * Checks every half second whether the particle system, children included, has finished, then
 * deactivates or destroys the object; starting in OnEnable lets a reactivated object check again.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
	public bool OnlyDeactivate;

	void OnEnable()
	{
		StartCoroutine("CheckIfAlive");
	}

	IEnumerator CheckIfAlive ()
	{
		ParticleSystem ps = GetComponent<ParticleSystem>();
		
		while (ps != null)
		{
			yield return new WaitForSeconds(0.5f);
			if (!ps.IsAlive(true))
			{
				if (OnlyDeactivate)
				{
					this.gameObject.SetActive(false);
				}
				else
					GameObject.Destroy(gameObject);
				break;
			}
		}
	}
}
