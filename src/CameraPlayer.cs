using UnityEngine;

public class CameraPlayer : MonoBehaviour {
	public Transform player;
	private float startTime;
	
	void Awake(){
		startTime = Time.time;
	}

	// Update is called once per frame
	void Update () {
		// For the first second after Awake the camera stays still. After that it follows 4 units
		// ahead of the player on x, with y fixed at 0.
		if (Time.time - startTime > 1f){
			transform.position = new Vector3(player.position.x + 4f, 0, -10 );
		}
	}
}
