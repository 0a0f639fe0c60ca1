/*
 * Handles the level's goal trigger in the same way DeathScript handles death. Entering it disables
 * CharacterMotor and shows a winner message with Restart and Quit Game buttons. Restart puts the
 * player at the object named Spawnpoint and speeds the camera to 20. Update re-enables the motor
 * and sets the speed back to 4 once the camera reaches its exact follow offset. Quit sets
 * CameraScript.menuClicked, which fades out and loads the main menu.
 */
using UnityEngine;

public class FinishBlock : MonoBehaviour 
{
	public bool triggered;
	public float areaWidth;
	public float areaHeight;
	public float buttonWidth;
	public float buttonHeight;
	public float quitWidth;
	public float quitHeight;
	public Transform CameraObject;
	
	public Transform PlayerObject;
	public Transform Spawnpoint;
	public bool restartClicked;
	
	public float posX;
	public float posY;

	// Use this for initialization
	void Start () 
	{
		// Integer division comes first, so an odd width such as 1365 gives 682.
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
			
			// Same follow offset as CameraScript (+2 height, CameraDistance). It only matches once
			// the camera has finished moving.
			if(CameraObject.transform.position == PlayerObject.transform.position + new Vector3(0, 2, cameraScript.CameraDistance))
			{
				// This is applied on every frame the camera is settled, not only after a restart.
				cameraScript.CameraSpeed = 4;
				
				if(restartClicked == true)
				{
					((CharacterMotor)PlayerObject.GetComponent(typeof(CharacterMotor))).enabled = true;
					// Reset so that the motor is enabled only once per restart.
					restartClicked = false;
				}
			}
	}
	
	/// <summary>
	/// Fires for any collider that enters, whatever it is.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		((CharacterMotor)PlayerObject.GetComponent(typeof(CharacterMotor))).enabled = false;
		triggered = true;
	}
	
	void OnGUI()
	{
		if(triggered == true)
		{
		//=========================RESTART + QUIT + WINNER==========================//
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
        	GUILayout.Label("YOU ARE WINNER");
			GUILayout.FlexibleSpace();
		
        	GUILayout.EndHorizontal();
        	GUILayout.EndArea();
		}
	}
	
	void RestartGame()
	{
		CameraScript cameraScript = (CameraScript)CameraObject.GetComponent(typeof(CameraScript));
		
		triggered = false;
		cameraScript.CameraSpeed = 20;
		// The spawn position is found by object name on each restart.
		PlayerObject.transform.position = GameObject.Find("Spawnpoint").transform.position;
		// The motor stays disabled until Update sees that the camera has caught up.
		restartClicked = true;
	}
}
