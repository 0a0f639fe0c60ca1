using UnityEngine;

/// <summary>
/// Follows Target at a fixed z offset and draws the full-screen fades for the level scene.
/// </summary>
public class CameraScript : MonoBehaviour {

	public Transform Target;
	public int CameraDistance = 15;

	public int CameraSpeed = 5;
	
	public Texture fadeTexture;
	public bool isLoading;
	public float fadeTime;
	public float alphaFadeValue;
	public bool firstLoad;
	public bool menuClicked;
	
	void Start () 
	{
		alphaFadeValue = 1;
		isLoading = false;
		fadeTime = 2.0f;
		firstLoad = true;
		menuClicked = false;
	}
	
	void Update () 
    {
		if(GameObject.Find("Player"))
		{
        	// x and y each move at most CameraSpeed * smoothDeltaTime per frame (5 * 0.016 ≈ 0.08
        	// units at 60 fps) toward a point 2 units above the target. z snaps to Target.z +
        	// CameraDistance. DeathScript and FinishBlock test for the offset (0, 2, CameraDistance),
        	// so the +2 must stay in step.
        	transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target.position.x, CameraSpeed * Time.smoothDeltaTime), Mathf.MoveTowards(transform.position.y, Target.position.y + 2, CameraSpeed * Time.smoothDeltaTime), Target.position.z + CameraDistance);
		}
    }
	
	void OnGUI()
	{
		if(firstLoad == true)
		{
			alphaFadeValue -=  Mathf.Clamp01(Time.deltaTime / fadeTime);
			GUI.color = new Color(0, 0, 0, alphaFadeValue);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture );
		
			if(alphaFadeValue <= 0)
			{
				fadeTime = 0;
				alphaFadeValue = 0;
				firstLoad = false;
				
				// Requires an object named "Player" with a CharacterMotor. Until hasStarted is
				// set, the player ignores input and gravity.
				GameObject.Find("Player").GetComponent<CharacterMotor>().hasStarted = true;
			}
		}
	
		if(menuClicked == true)
		{
			fadeTime = 2.0f;
			// The fade-out takes over from a fade-in still running.
			firstLoad = false;
			// Fade-out: when alpha reaches 1, the MainMenu scene is loaded.
			alphaFadeValue +=  Mathf.Clamp01(Time.deltaTime / fadeTime);
			GUI.color = new Color(0, 0, 0, alphaFadeValue);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture );
		
			if(alphaFadeValue >= 1)
			{
				Application.LoadLevel("MainMenu");
			}
		}
	}
}
