/*
 * Reloads scene 1 when a touch begins on this object's GUITexture, which Start places in viewport
 * units.
 */
using UnityEngine;

public class ResetButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		float posx = (Screen.width - 230);
		float posy = (Screen.height - 80);
		// On a 1000x800 screen: x = 770/1000 = 0.77, y = 720/800 - 0.05 = 0.85.
		transform.position = new Vector2 ( posx /Screen.width , posy/Screen.height - 0.05f);
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touches.Length > 0)
		{
			for (int i = 0; i < Input.touchCount; ++i)
			{
			  if (guiTexture.HitTest(Input.GetTouch(i).position) )
			  {
					if (Input.GetTouch(i).phase == TouchPhase.Began)
			       	Application.LoadLevel(1);
			  }
			}
		}
	}
}
