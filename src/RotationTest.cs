/*
 * Each frame eases this object's rotation toward facing the target, by a fraction capped at 1 so
 * it never overshoots.
 */
using UnityEngine;
[System.Serializable]
public class RotationTest : MonoBehaviour {
    public Transform target;
	public int strength;
	
	public void Update(){
		Quaternion rotateTo = Quaternion.LookRotation(target.position - transform.position);
		float rotateSpeed = Mathf.Min(strength * Time.deltaTime, 1);
		transform.rotation = Quaternion.Lerp(transform.rotation, rotateTo, rotateSpeed);
	}
}
