/*
 * Forwards touches on its GUITexture to player: a touch that begins sends Jump and one that ends
 * sends NotJump, so the jump flag follows the press.
 */
using UnityEngine;

public class TouchButton : MonoBehaviour {
	public GameObject player;

	// Update is called once per frame
	void Update () {
		if (Input.touches.Length > 0)
		{
			for (int i = 0; i < Input.touchCount; ++i)
			{
			  if (guiTexture.HitTest(Input.GetTouch(i).position) )
			  {
			        if (Input.GetTouch(i).phase == TouchPhase.Began)
			        	player.SendMessage("Jump");
					if (Input.GetTouch(i).phase == TouchPhase.Ended){
						player.SendMessage("NotJump");
					}
			  }
			}
		}
	}
}
