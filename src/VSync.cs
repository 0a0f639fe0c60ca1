using UnityEngine;

[System.Serializable]
public class VSync : MonoBehaviour {
	public	TextMesh	vsyncText;
	public	int	curOption;
	public	string setOption;
	public Color32	buttonColorTo;
	public	Color32	buttonColorFrom;
	public	float 	colorSpeed;
	//define all the colors, color speed, and other variables we use.
	public void Start () {
		buttonColorTo = new Color32( 246,255,0, 0);
		buttonColorFrom = new Color32(150,150,150, 0);
		colorSpeed = 20;
		// Starts from the vSyncCount the project began with.
		curOption = QualitySettings.vSyncCount;
		setOption = curOption == 0 ? "Disabled" : (curOption == 1 ? "Enabled" : "Enabled (Two-Pass)");
		this.renderer.material.SetColor("_Color", buttonColorFrom );
	}
	public void Update (){
		//appear text to the screen
		vsyncText.GetComponent<TextMesh>().text = "VSync: " + setOption;
	
	}
	//define our mouse functions.
	public void OnMouseEnter(){
		iTween.ColorTo(gameObject, buttonColorTo, colorSpeed*Time.deltaTime);
		}
	public void OnMouseExit(){
		iTween.ColorTo(gameObject, buttonColorFrom, colorSpeed*Time.deltaTime);
		}
	public void OnMouseDown(){
		//locating Main Camera for changing the smooth speed;
		MainCamera cam = (MainCamera) GameObject.Find ("Main Camera").GetComponent (typeof(MainCamera));
			//in three option, we have three value number(0,1 and 2).
			if(curOption==2){
				curOption = 0;
				//when we reached our number 2 and attempt to click again, it will set back to 0.
			}else{
				curOption++;
				//click button,pass to the next one.
			}
			switch(curOption){
				case 0:
				//change variables
					QualitySettings.vSyncCount=0;
					setOption = "Disabled";
					// The camera speed is set higher when vsync is off and lower when it is on.
					cam.speed = 450;
				break;
				case 1:
					QualitySettings.vSyncCount=1;
					setOption = "Enabled";
					cam.speed = 150;
				break;
				case 2:
					QualitySettings.vSyncCount=2;
					setOption = "Enabled (Two-Pass)";
					cam.speed = 150;
				break;
			}
	}
}
