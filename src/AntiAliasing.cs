/*
 * A menu button that steps the quality setting's MSAA sample count on each click and shows it on a
 * TextMesh every frame. It uses the same iTween hover fade as the other menu buttons.
 */
using UnityEngine;

public class AntiAliasing : MonoBehaviour {

	public TextMesh AAText;
	public string curAA;
	public int selectedAA;
	public Color32 buttonColorTo;
	public Color32 buttonColorFrom;
	public float colorSpeed;

	// Use this for initialization
	void Start () 
	{
		buttonColorTo = new Color32(246, 255, 0, 0);
		buttonColorFrom = new Color32(150, 150, 150, 0);
		colorSpeed = 20;
		
		GetComponent<Renderer>().material.SetColor("_Color", buttonColorFrom);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// 0 is shown as Off, and any other value is printed as that many x MSAA.
		if(selectedAA == 0)
		{
			((TextMesh)AAText.GetComponent(typeof(TextMesh))).text = "Anti-Aliasing: Off";
		}
		else
		{
			((TextMesh)AAText.GetComponent(typeof(TextMesh))).text = "Anti-Aliasing: " + selectedAA + "x MSAA";
		}
	}
	
	void OnMouseEnter () 
	{
		iTween.ColorTo(gameObject,  buttonColorTo, colorSpeed * Time.deltaTime);
	}
	
	void OnMouseExit () 
	{
		iTween.ColorTo(gameObject,  buttonColorFrom, colorSpeed * Time.deltaTime);
	}
	
	void OnMouseDown()
	{
		// From 0 the clicks give 0 → 2 and 2 → 4 through the else branch, then 4 → 8, 8 → 16 and
		// 16 → 0.
		if(selectedAA == 16)
		{
			selectedAA = 0;
	    }
		else if(selectedAA == 8)
		{
			selectedAA += 8;
		}
		else if(selectedAA == 4)
		{
			selectedAA += 4;
		}
		else
		{
			selectedAA += 2;
		}
		
		// The value is applied at once, so the label and the active setting move together.
		QualitySettings.antiAliasing = selectedAA;
	}
}
