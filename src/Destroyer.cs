/*
 * Two seconds after the player touches it, loads scene 3. Any other object entering is destroyed,
 * along with its parent when it has one.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour {
	private bool dead = false;
	private float deathTime;
	

	void FixedUpdate () {
		if (dead && Time.time - deathTime > 2f){
			Application.LoadLevel(3);
		}
	}
	
	void OnTriggerEnter2D(Collider2D obj){
		if(obj.tag == "Player"){
			deathTime = Time.time;
			dead = true;
			audio.Play();
		}else
		if (obj.gameObject.transform.parent){
			Destroy(obj.gameObject.transform.parent.gameObject);
		}else {
			Destroy(obj.gameObject);
		}
	}
}
