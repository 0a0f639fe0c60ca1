using UnityEngine;

public class PointLight : MonoBehaviour 
{
	public Transform CameraObject;
	public int followSpeed;

	// Use this for initialization
	void Start () 
	{
		followSpeed = 4;
	}
	
	// Update is called once per frame
	void Update()
	{
		// Trails the camera's y by at most 4 * smoothDeltaTime per frame. x and z never change.
		float moveY = Mathf.MoveTowards(transform.position.y,
        CameraObject.position.y, 
		followSpeed * Time.smoothDeltaTime);
		
		Vector3 position = transform.position;
		position.y = moveY;
		transform.position = position;
    }
}
