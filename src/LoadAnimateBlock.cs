/*
 * Oscillates this object between targetA and targetB: value runs from 1 to 0 and back once every 1
 * / speed seconds.
 */
using UnityEngine;

public class LoadAnimateBlock : MonoBehaviour 
{
	public GameObject targetA;
	public GameObject targetB;
	public float speed;

	void FixedUpdate () {
		float value = Mathf.Cos(Time.time * speed * 2 * Mathf.PI) * 0.5f + 0.5f;
		transform.position = targetA.transform.position * value +
			targetB.transform.position * (1 - value);
	}
}
