using UnityEngine;

[System.Serializable]
public class ShadowDistance_Slider : MonoBehaviour {
	public Color32	buttonColorTo;
	public Color32	buttonColorFrom;
	public TextMesh	sliderText;
	public float 	colorSpeed;
	public float 	distPointA;
	public float 	distPointB;
	public Transform PointA;
	public Transform PointB;
	public int	distValue;
	public bool	isDragging;
	public int	distance;
	
	public void Start (){
		buttonColorTo = new Color32( 246,255,0, 0);
		buttonColorFrom = new Color32(150,150,150, 0);
		colorSpeed = 20;
		isDragging = false;
		distance = 5;
		this.renderer.material.SetColor("_Color", buttonColorFrom );

	}
	public void Update(){
		// The scene needs an object named "Main Camera" carrying MainCamera, looked up every
		// frame, since toPoint is read while dragging.
		MainCamera cam = (MainCamera) GameObject.Find ("Main Camera").GetComponent (typeof(MainCamera));
		//distance bar can be slide range from a-b.
		//the distance from pointA to slider;
		distPointA = Vector3.Distance(PointA.transform.position, this.transform.position);
		//the distance from pointB to slider;
		distPointB = Vector3.Distance(PointB.transform.position, this.transform.position);
		//checking
		Debug.Log("Distance from Point A: "+ Mathf.Round(distPointA) + ",Distance from Point B: " + Mathf.Round(distPointB));
		//calculate number
		distValue = (int)(Mathf.Round(Mathf.Round(100*distPointB/(distPointB+distPointA)))/2);
		//checking
		Debug.Log(distValue);
		//add numbers on textmesh
		sliderText.GetComponent<TextMesh>().text = distValue.ToString();
		//calculate the final results for distance
		QualitySettings.shadowDistance = distValue;
		//allow you to slide the slider;
		if(isDragging){
			//player can only slide up/down, locked to main camera's z position.
			this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, cam.toPoint.z);
			//checking if the player going bellow or above our points
			//check if the distance bar is going under pointB
			if(this.transform.position.z<PointB.transform.position.z){
				//force distance bar to stay at Point B's position
				this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, PointB.transform.position.z);
			}else{
			//or check if the distance bar's going above pointA
			if(this.transform.position.z>PointA.transform.position.z){
				//force distance bar to stay at Point A's position
				this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, PointA.transform.position.z);
			}
		}
		}
	}
	
	public void OnMouseEnter(){
		iTween.ColorTo(gameObject, buttonColorTo, colorSpeed*Time.deltaTime);
		}
	public void OnMouseExit(){
		iTween.ColorTo(gameObject, buttonColorFrom, colorSpeed*Time.deltaTime);
		}
	/// <summary>
	/// Dragging lasts until OnMouseUp, which Unity sends to this object even if the pointer has
	/// left it.
	/// </summary>
	public void OnMouseDown(){
		//when this is true, you able to slide it. 
		isDragging = true;
	}
	public void OnMouseUp(){
		//or, vice versa.
		isDragging = false;
	}
		
}
