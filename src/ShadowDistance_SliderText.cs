/*
 * Each frame sets this object's z to the target's, leaving x and y unchanged.
 */
using UnityEngine;

[System.Serializable]
public class ShadowDistance_SliderText : MonoBehaviour {
  public  Transform targetObject;
  public void Update (){
    this.transform.position = new Vector3(transform.position.x, transform.position.y, targetObject.position.z);

  }
}
