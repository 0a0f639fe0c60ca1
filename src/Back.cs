/*
 * A button in the options view that returns the menu camera. On click it tweens the camera back to
 * its main-menu position and rotation over Options.cameraMoveSpeed seconds, and clears
 * MainCamera.inOptions so scrolling stops. Each frame the button also slides vertically toward the
 * camera's height, so it stays level with the camera.
 */
using UnityEngine;

public class Back : MonoBehaviour 
{
	public Transform CameraObject;
	public Color32 buttonColorTo;
	public Color32 buttonColorFrom;
	public float colorSpeed;
	public int followSpeed;

	// Use this for initialization
	void Start () 
	{
		buttonColorTo = new Color32(246, 255, 0, 0);
		buttonColorFrom = new Color32(150, 150, 150, 0);
		colorSpeed = 20;
		
		followSpeed = 4;
		
		GetComponent<Renderer>().material.SetColor("_Color", buttonColorFrom);
	}
	
	// Update is called once per frame
	void Update()
	{
		// Only y follows, moving at most followSpeed * smoothDeltaTime per frame, about 4 * 0.016
		// ≈ 0.064 units at 60 fps.
		float moveY = Mathf.MoveTowards(transform.position.y,
        	CameraObject.position.y, 
			followSpeed * Time.smoothDeltaTime);
			Vector3 position = transform.position;
			position.y = moveY;
			transform.position = position;
	}
	
	void OnMouseEnter () 
	{
		iTween.ColorTo(gameObject,  buttonColorTo, colorSpeed * Time.deltaTime);
	}
	
	void OnMouseExit () 
	{
		iTween.ColorTo(gameObject,  buttonColorFrom, colorSpeed * Time.deltaTime);
	}
	
	void OnMouseDown()
	{
		// The Options component is found by object name on each click, and its speed is set in
		// Options.Start.
		Options options = (Options)GameObject.Find("opt_Options").GetComponent(typeof(Options));
		iTween.MoveTo(CameraObject.gameObject, new Vector3(3.5f, 1.3f,  -0.2f), options.cameraMoveSpeed);
		iTween.RotateTo(CameraObject.gameObject, new Vector3(15.7f, 346f, 1.2f), options.cameraMoveSpeed);
		
		MainCamera mainCamera = (MainCamera)CameraObject.GetComponent(typeof(MainCamera));
		mainCamera.inOptions = false;
	}
}
