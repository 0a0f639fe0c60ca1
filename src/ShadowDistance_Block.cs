/*
 * A hover-only button that starts grey, fades to the highlight colour while the pointer is over it
 * and fades back on exit, with no click handler.
 */
using UnityEngine;

[System.Serializable]
public class ShadowDistance_Block : MonoBehaviour {
	public Color32	buttonColorTo;
	public Color32	buttonColorFrom;
	public float 	colorSpeed;
	
	public void Start (){
		buttonColorTo = new Color32( 246,255,0, 0);
		buttonColorFrom = new Color32(150,150,150, 0);
		colorSpeed = 20;
		this.renderer.material.SetColor("_Color", buttonColorFrom );

	}
	public void OnMouseEnter(){
		iTween.ColorTo(gameObject, buttonColorTo, colorSpeed*Time.deltaTime);
		}
	public void OnMouseExit(){
		iTween.ColorTo(gameObject, buttonColorFrom, colorSpeed*Time.deltaTime);
		}
}
