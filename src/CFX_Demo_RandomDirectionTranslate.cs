/*
 * Moves the object each frame along a random start direction in local space, optionally adding
 * gravity drift.
 */
using UnityEngine;

public class CFX_Demo_RandomDirectionTranslate : MonoBehaviour {
	public float speed = 30;
	public Vector3 baseDir = Vector3.zero;
	public Vector3 axis = Vector3.forward;
	public bool gravity = false;
	
	private Vector3 dir;
	
	private void Start () {
		// All components are positive before normalizing; with the default axis only z survives,
		// so dir is baseDir plus a z between 0 and 1.
		dir = new Vector3(Random.Range(0f, 360f), Random.Range(0f, 360f), Random.Range(0f, 360f)).normalized;
		dir.Scale(axis);
		dir += baseDir;
	}
	
	private void Update () {
		transform.Translate(dir * speed * Time.deltaTime);
		if (gravity) transform.Translate(Physics.gravity * Time.deltaTime);
	}
}
