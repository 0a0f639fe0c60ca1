/*
 * Moves the player along x with a CharacterController, with jumping and gravity, pins z to 0, and
 * draws a fade-in and a Quit Game button. Movement stays frozen until hasStarted is true, which
 * this fade-in or CameraScript's sets when it ends. DeathScript and FinishBlock disable the
 * component to freeze the player. Quit sets CameraScript.menuClicked, whose fade-out loads the
 * main menu.
 */
using UnityEngine;

[RequireComponent (typeof(CharacterController))]
public class CharacterMotor : MonoBehaviour 
{
	public float speed = 6.0f;
	public float jumpSpeed = 8.0f;
	public float gravity = 20.0f;
	public bool quitClicked;
	public bool isUserSure;
	
	public Texture fadeTexture;
	public float fadeTime;
	public float alphaFadeValue;
	public bool hasStarted;
	public bool levelLoad;
	
	private Vector3 moveDirection = Vector3.zero;
	
	void Start() 
	{
		alphaFadeValue = 1;
		fadeTime = 2.0f;
		hasStarted = false;
		levelLoad = true;
	}
	
	void Update() 
	{
		if(hasStarted == true)
		{
			CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
			// Input is read only while grounded. In the air, moveDirection keeps its x and only
			// gravity changes y.
			if (controller.isGrounded) 
			{
				moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, 0);
				moveDirection = transform.TransformDirection(moveDirection);
				moveDirection *= speed;
				if (Input.GetButton ("Jump"))
					moveDirection.y = jumpSpeed;
			}
			// Gravity builds on y every frame, grounded or not, taking 20 * 0.016 = 0.32 off the
			// vertical speed per frame at 60 fps.
			moveDirection.y -= gravity * Time.smoothDeltaTime;
			controller.Move(moveDirection * Time.smoothDeltaTime);
			Vector3 position = transform.position;
			// Pinning z to 0 keeps the player on the 2D plane even if the controller pushes it
			// off.
			position.z = 0;
			transform.position = position;
			
			if(isUserSure == true)
			{
				Application.LoadLevel("MainMenu");
			}
		}
	}
	
	void OnGUI()
	{
		//=========================FADE IN==========================//
		if(levelLoad == true)
		{
		// Alpha drops by deltaTime / fadeTime per GUI pass, so from 1 it reaches 0 in roughly
		// fadeTime = 2 seconds.
		alphaFadeValue -=  Mathf.Clamp01(Time.deltaTime / fadeTime);
		GUI.color = new Color(0, 0, 0, alphaFadeValue);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture );
		
		if(alphaFadeValue <= 0)
		{
			hasStarted = true;
			fadeTime = 0;
			alphaFadeValue = 0;
			levelLoad = false;
		}
		}
		
		//=========================MAIN MENU BUTTON==========================//
		GUILayout.BeginArea(new Rect( 10, 10, 95, 20));
		GUILayout.BeginHorizontal();
		
		if (GUILayout.Button("Quit Game"))
		{
			((CameraScript)GameObject.Find("Main Camera").GetComponent(typeof(CameraScript))).menuClicked = true;
		}
		
		GUILayout.EndHorizontal ();
		GUILayout.EndArea ();
	}
}
