/*
 * Accumulates score as elapsed seconds plus coin bonuses, draws it times 100, and saves it to
 * PlayerPrefs "Score" when disabled.
 */
using UnityEngine;

public class playerScore : MonoBehaviour {
	
	private float score;
	public Font font;
	
	void Update(){
		score += Time.deltaTime;
	}
	
	public void increaseScore (float amount){
		score += amount;
	}
	
	void OnGUI(){
		GUI.skin.font = font;
		GUI.Label(new Rect(6f,6f,200f,140f ), "Score: " + (int)(score*100));
	}
	
	void OnDisable(){
		PlayerPrefs.SetFloat("Score", score);
	}
}
