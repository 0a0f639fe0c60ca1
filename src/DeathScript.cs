/*
 * Handles the player entering a kill trigger: it disables CharacterMotor, flags death, and draws a
 * message with Restart and Quit Game buttons centred on screen. Restart moves the player to the
 * object named Spawnpoint and raises the camera speed to 20. Update then waits until the camera
 * sits exactly at its follow offset from the player, drops the speed to 4 and re-enables the
 * motor, so the player cannot move before the camera catches up. The camera and player positions
 * are also printed top-left on each GUI pass.
 */
using UnityEngine;

public class DeathScript : MonoBehaviour 
{
	public float areaWidth;
	public float areaHeight;
	public float buttonWidth;
	public float buttonHeight;
	public float quitWidth;
	public float quitHeight;
	public Transform CameraObject;
	
	public Transform PlayerObject;
	public Transform Spawnpoint;
	public float posX;
	public float posY;
	public bool isPlayerDead;
	public bool restartClicked;

	// Use this for initialization
	void Start () 
	{
		// Integer division happens before the float assignment, so an odd width such as 1365 gives
		// 682. The centre is taken once, so a later resolution change does not move the layout.
		posX = (Screen.width/2);
		posY = (Screen.height/2);
		areaWidth = 186;
		areaHeight = 20;
		buttonWidth = 120;
		buttonHeight = 25;
		quitWidth = 95;
		quitHeight = 25;
		restartClicked = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		CameraScript cameraScript = (CameraScript)CameraObject.GetComponent(typeof(CameraScript));
			
			// Offset must match CameraScript: +2 height and CameraDistance. Unity's Vector3 ==
			// tolerates only tiny differences, so this holds only once the camera has fully caught
			// up.
			if(CameraObject.transform.position == PlayerObject.transform.position + new Vector3(0, 2, cameraScript.CameraDistance))
			{
				// This runs on every frame the camera is settled, not only after a restart. Once
				// the camera first settles, it replaces CameraScript's starting speed of 5.
				cameraScript.CameraSpeed = 4;
				
				if(restartClicked == true)
				{
					((CharacterMotor)PlayerObject.GetComponent(typeof(CharacterMotor))).enabled = true;
					// Cleared so that the motor is re-enabled only once per restart.
					restartClicked = false;
				}
			}
	}
	
	/// <summary>
	/// Any collider entering the trigger counts as death.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		((CharacterMotor)PlayerObject.GetComponent(typeof(CharacterMotor))).enabled = false;
		isPlayerDead = true;
		Debug.Log ("You are dead! Not big surprise...");
	}
	
	void OnGUI()
	{
		GUILayout.BeginArea(new Rect( 20, 40, 200, 20));
        GUILayout.Label("" + CameraObject.transform.position);
        GUILayout.EndArea();
		
		GUILayout.BeginArea(new Rect( 20, 70, 200, 20));
        GUILayout.Label("" + PlayerObject.transform.position);
        GUILayout.EndArea();
		
		//=========================RESTART + QUIT + DEAD==========================//
		if(isPlayerDead == true)
		{
			areaWidth = 186;
			areaHeight = 20;
			
			// Restart spans posY + 20 to posY + 45 around the centre. For example, at posX 960 the
			// 120-wide area runs from x 900 to 1020.
			GUILayout.BeginArea (new Rect( posX - (buttonWidth/2), posY + 20, buttonWidth, buttonHeight));
			GUILayout.BeginHorizontal ();
		
			GUILayout.FlexibleSpace();
			if ( GUILayout.Button ("Restart") )
			{
				RestartGame();
			}
			GUILayout.FlexibleSpace();
		
			GUILayout.EndHorizontal ();
			GUILayout.EndArea ();
			//====================================================//
		
			GUILayout.BeginArea (new Rect( posX - (quitWidth/2), posY + (quitHeight + (quitHeight/5)), quitWidth, quitHeight));
			GUILayout.BeginHorizontal ();
		
			GUILayout.FlexibleSpace();
			if ( GUILayout.Button ("Quit Game") )
			{
				((CameraScript)CameraObject.GetComponent(typeof(CameraScript))).menuClicked = true;
			}
			GUILayout.FlexibleSpace();
		
			GUILayout.EndHorizontal ();
			GUILayout.EndArea ();
			//==================================================//
			
			GUILayout.BeginArea(new Rect( posX - (areaWidth/2), posY, areaWidth, areaHeight));
        	GUILayout.BeginHorizontal();
		
			GUILayout.FlexibleSpace();
        	GUILayout.Label("You are dead! Not big surprise...");
			GUILayout.FlexibleSpace();
		
        	GUILayout.EndHorizontal();
        	GUILayout.EndArea();
		}
	}
	
	void RestartGame()
	{
		CameraScript cameraScript = (CameraScript)CameraObject.GetComponent(typeof(CameraScript));
		
		isPlayerDead = false;
		// Speed 20 lets the camera cover the jump back to spawn quickly, and Update lowers it
		// again once it has caught up.
		cameraScript.CameraSpeed = 20;
		// The spawn position is found by object name on each restart.
		PlayerObject.transform.position = GameObject.Find("Spawnpoint").transform.position;
		// Hands off to Update, so the motor stays disabled until the camera has reached the
		// player.
		restartClicked = true;
	}
}
