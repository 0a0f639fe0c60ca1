/*
 * A menu button that cycles the quality setting for anisotropic filtering through Disabled,
 * Enabled and Forced and writes the current state to a linked TextMesh every frame. Hovering fades
 * the button between a grey idle colour and a yellow highlight with iTween.
 */
using UnityEngine;

public class AnisotropicFiltering : MonoBehaviour 
{
	public TextMesh AFText;
	public int curAF;
	public string setAF;
	public Color32 buttonColorTo;
	public Color32 buttonColorFrom;
	public float colorSpeed;

	// Use this for initialization
	void Start () 
	{
		buttonColorTo = new Color32(246, 255, 0, 0);
		buttonColorFrom = new Color32(150, 150, 150, 0);
		colorSpeed = 20;
		
		setAF = "Disabled";
		curAF = 0;
		
		GetComponent<Renderer>().material.SetColor("_Color", buttonColorFrom);
	}
	
	// Update is called once per frame
	void Update () 
	{
		((TextMesh)AFText.GetComponent(typeof(TextMesh))).text = "Anisotropic Filtering: " + setAF;
	}
	
	void OnMouseEnter () 
	{
		// The tween time is colorSpeed * deltaTime, about 20 * 0.016 = 0.32 seconds at 60 fps, and
		// longer at lower frame rates.
		iTween.ColorTo(gameObject,  buttonColorTo, colorSpeed * Time.deltaTime);
	}
	
	void OnMouseExit () 
	{
		iTween.ColorTo(gameObject,  buttonColorFrom, colorSpeed * Time.deltaTime);
	}
	
	void OnMouseDown()
	{
		// After 2 it wraps to 0, so clicks run 0, 1, 2, 0.
		if(curAF == 2)
		{
			curAF = 0;
		}
		else
		{
			curAF += 1;
		}
		
		switch(curAF)
		{
		case 0:
			setAF = "Disabled";
			break;
		case 1:
			setAF = "Enabled";
			break;
		case 2:
			setAF = "Forced";
			break;
		}
		// The full name is needed because this class hides Unity's enum. The cast relies on 0, 1
		// and 2 being Disable, Enable and ForceEnable.
		QualitySettings.anisotropicFiltering = (UnityEngine.AnisotropicFiltering)curAF;
	}
}
