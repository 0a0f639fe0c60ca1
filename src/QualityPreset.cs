/*
 * Cycles the engine quality level on each click and shows its name on a text mesh, with a colour
 * fade while the pointer hovers. Start reads the current level, a click steps and applies it, and
 * Update maps the stored index to a label each frame.
 */
using UnityEngine;

[System.Serializable]
public class QualityPreset : MonoBehaviour {
	public	TextMesh qltyText;
	public	int 	selectedQuality;
	public	string 	curQ;
	public Color32	buttonColorTo;
	public	Color32	buttonColorFrom;
	public	float 	colorSpeed;
	
	public void Start () {
		buttonColorTo = new Color32( 246,255,0, 0);
		buttonColorFrom = new Color32(150,150,150, 0);
		colorSpeed = 20;
		selectedQuality = QualitySettings.GetQualityLevel();
		this.renderer.material.SetColor("_Color", buttonColorFrom );

	}

	public void  Update (){
		// Define the update for qualities
		switch(selectedQuality){
			case 0:
				curQ = "Very Low";
				break;
			case 1:
				curQ = "Low";
				break;
			case 2:
				curQ = "Medium";
				break;
			case 3:
				curQ = "High";
				break;
			case 4:
				curQ = "Very High";
				break;
			case 5:
				curQ = "Ultra High";
				break;
		}
		//quality preset appears on screen
		qltyText.GetComponent<TextMesh>().text = "Quality Preset: " + curQ;
	}
	//change values
	public void OnMouseEnter(){
		iTween.ColorTo(gameObject, buttonColorTo, colorSpeed*Time.deltaTime);
		}
	public void OnMouseExit(){
		iTween.ColorTo(gameObject, buttonColorFrom, colorSpeed*Time.deltaTime);
		}
	//setting up qualities
	public void OnMouseDown(){
		// After 5 the index wraps to 0, so clicks step through the six labels Update knows, for
		// example 4, 5, 0, 1.
		if(selectedQuality==5){
			selectedQuality=0;
		}else{
			selectedQuality++;
		}
		QualitySettings.SetQualityLevel(selectedQuality);
	}
}
