/*
 * Loads scene 2 as soon as any touch begins on this object's GUITexture.
 */
using UnityEngine;

public class TouchStart : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if (Input.touches.Length > 0)
		{
			for (int i = 0; i < Input.touchCount; ++i)
			{
			  if (guiTexture.HitTest(Input.GetTouch(i).position) )
			  {
					if (Input.GetTouch(i).phase == TouchPhase.Began)
			      	Application.LoadLevel(2);
			  }
			}
		}
	}
}
