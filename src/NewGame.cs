/*
 * A menu button with the shared hover colour fade. Clicking it sets MainCamera.isLoading, which
 * starts the camera's fade to black and then loads Level1.
 */
using UnityEngine;

public class NewGame : MonoBehaviour 
{
	public Color32 buttonColorTo;
	public Color32 buttonColorFrom;
	public Transform CameraObject;
	public float colorSpeed;

	// Use this for initialization
	void Start () 
	{
		buttonColorTo = new Color32(246, 255, 0, 0);
		buttonColorFrom = new Color32(150, 150, 150, 0);
		colorSpeed = 20;

		// The idle colour is set at start, so the first hover tween begins from grey.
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
		MainCamera mainCamera = (MainCamera)CameraObject.GetComponent(typeof(MainCamera));
		mainCamera.isLoading = true;
	}
}
