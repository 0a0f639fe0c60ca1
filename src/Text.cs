using UnityEngine;

[System.Serializable]
public class Text : MonoBehaviour {
  public  Color32	textColor;
  public  Transform targetObject;
  //our text color (r,g,b,a)
  public void Start (){
    // Full alpha here, unlike the buttons, so the text is fully opaque.
    textColor = new Color32( 255,255,255, 255);
    transform.renderer.material.color = textColor;
  
  }
  //text will follow selected Transform on y axis.
  public void Update (){
    this.transform.position = new Vector3(transform.position.x, targetObject.position.y, transform.position.z);

  }

}
