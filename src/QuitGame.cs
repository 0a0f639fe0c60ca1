/*
 * A quit button that fades to the highlight colour while hovered and back to grey on exit, and
 * closes the application when clicked.
 */
using UnityEngine;

[System.Serializable]
public class QuitGame : MonoBehaviour {
	public	Color32	buttonColorTo;
	public	Color32	buttonColorFrom;
	public	float 	colorSpeed;
	
	public void Start () {
		buttonColorTo = new Color32( 246,255,0, 0);
		buttonColorFrom = new Color32(150,150,150, 0);
		colorSpeed = 20;
		this.renderer.material.SetColor("_Color", buttonColorFrom );

	}
	//define mouse functions
	public void OnMouseEnter(){
		// The fade time scales with the frame time, so at 60 fps it is 20 × 0.0167 ≈ 0.33 s.
		iTween.ColorTo(gameObject, buttonColorTo, colorSpeed*Time.deltaTime);
		}
	public void OnMouseExit(){
		iTween.ColorTo(gameObject, buttonColorFrom, colorSpeed*Time.deltaTime);
		}
	public void OnMouseDown(){
		//allow you to terminate the application;
		Application.Quit();
	}
}
