/*
 * Drives the main-menu camera. It fades in from black on load, then fades out and loads Level1
 * once NewGame sets isLoading. While Options has set inOptions, the scroll wheel moves the camera
 * vertically, clamped to y between minDist and maxDist, until Back clears the flag. Each frame it
 * projects the mouse into the world at depth distance, and after each render it draws one GL line
 * from PointA to PointB.
 */
using UnityEngine;

public class MainCamera : MonoBehaviour 
{
	public Texture fadeTexture;
	public bool isLoading;
	public float fadeTime;
	public float alphaFadeValue;
	public bool firstLoad;
	public float speed;
	public float minHeight;
	public float maxHeight;
	public bool inOptions;
	public float minDist;
	public float maxDist;
	public Transform PointA, PointB;
	public Color32 LineColor;
	
	public Material LineMaterial;
	public Ray worldMousePos;

	public Vector3 pos;
	
	public Vector3 toPoint;
	public int distance;
	
	// Use this for initialization
	void Start () 
	{
		alphaFadeValue = 1;
		fadeTime = 2.0f;
		isLoading = false;
		firstLoad = true;
		speed = 150.0f;
		
		minHeight = -10;
		maxHeight = 0;
		
		inOptions = false;
		minDist = -5.0f;
		maxDist = 0.0f;
		
		LineColor = new Color32(110, 245, 255, 255);
		
		distance = 7;
	}
	
	// Update is called once per frame
	void Update () 
	{
		ShadowDistance_Slider shadowSlider = (ShadowDistance_Slider)GameObject.Find("opt_shadowSlider").GetComponent(typeof(ShadowDistance_Slider));
	
		//=====================================//
		Vector3 mousePos = Input.mousePosition;
		
		// ScreenToWorldPoint reads z as distance from the camera, so toPoint lies 7 units in front
		// of it.
		mousePos.z = distance;
		
		toPoint = Camera.main.ScreenToWorldPoint(mousePos);
		//=====================================//

		if(inOptions == true)
		{
			float scrollInput = Input.GetAxis("Mouse ScrollWheel");
			// A scroll of 0.1 at 60 fps moves about 0.1 * 0.016 * 150 ≈ 0.24 units along the
			// camera's local up.
			transform.Translate(new Vector3(0, scrollInput, 0) * Time.smoothDeltaTime * speed);
		
			// The clamp uses world y within -5 to 0. It only pulls y back after a move has
			// overshot the range.
			if(transform.position.y > maxDist)
			{
				Vector3 position = transform.position;
				position.y = maxDist;
				transform.position = position;
			}
			else if(transform.position.y < minDist)
			{
				Vector3 position = transform.position;
				position.y = minDist;
				transform.position = position;
			}
		}
	}
	
	void OnGUI()
	{
		if(firstLoad == true)
		{
			fadeTime = 2.0f;
			// Starting from alpha 1, the fade-in takes about two seconds, and then the flag stops
			// further drawing.
			alphaFadeValue -=  Mathf.Clamp01(Time.deltaTime / fadeTime);
			GUI.color = new Color(0, 0, 0, alphaFadeValue);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture );
		
			if(alphaFadeValue <= 0)
			{
				firstLoad = false;
				fadeTime = 0;
				alphaFadeValue = 0;
			}
		}
	
		if(isLoading == true)
		{
			fadeTime = 2.0f;
			// The fade-out takes over from a fade-in still running.
			firstLoad = false;
			alphaFadeValue +=  Mathf.Clamp01(Time.deltaTime / fadeTime);
			GUI.color = new Color(0, 0, 0, alphaFadeValue);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture );
		
			if(alphaFadeValue >= 1)
			{
				fadeTime = 0;
				alphaFadeValue = 1;
				
				// The level loads at full black, so the scene switch stays hidden.
				Application.LoadLevel("Level1");
			}
		}
	}
	
	void OnPostRender () 
	{
		// The material pass must be bound before the GL calls. OnPostRender runs after this camera
		// finishes rendering, so the line is drawn over the scene.
		LineMaterial.SetPass(0);
		GL.Begin(GL.LINES);
		GL.Color(LineColor);
		GL.Vertex3(PointA.transform.position.x, PointA.transform.position.y, PointA.transform.position.z);
		GL.Vertex3(PointB.transform.position.x, PointB.transform.position.y, PointB.transform.position.z);
		GL.End();
	}
}
