/*
 * A menu button that moves the camera into the options view. On click it tweens position and
 * rotation over cameraMoveSpeed seconds and sets MainCamera.inOptions, so the scroll wheel can
 * move the camera vertically. Back reads cameraMoveSpeed from this component for the return trip.
 */
using UnityEngine;

public class Options : MonoBehaviour 
{
	public Color32 buttonColorTo;
	public Color32 buttonColorFrom;
	public float colorSpeed;
	public Transform CameraObject;
	public float cameraMoveSpeed;

	// Use this for initialization
	void Start () 
	{
		buttonColorTo = new Color32(246, 255, 0, 0);
		buttonColorFrom = new Color32(150, 150, 150, 0);
		colorSpeed = 20;
		// Back also reads this 1.5 seconds, so both directions of the camera move take the same
		// time.
		cameraMoveSpeed = 1.5f;
		
		GetComponent<Renderer>().material.SetColor("_Color", buttonColorFrom);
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
		iTween.MoveTo(CameraObject.gameObject, new Vector3(-12.5f, 0,  -5.5f), cameraMoveSpeed);
		iTween.RotateTo(CameraObject.gameObject, new Vector3(0, -90, 0), cameraMoveSpeed);
		
		
		MainCamera mainCamera = (MainCamera)CameraObject.GetComponent(typeof(MainCamera));
		mainCamera.inOptions = true;
	}
}
