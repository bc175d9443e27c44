/*
 * Shows the last run's score and the best score from PlayerPrefs, saving a new best when beaten,
 * and offers a Retry button that loads scene 1.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {
	private float score;
	private float bestScore;

	// Use this for initialization
	void Start () {
	score = PlayerPrefs.GetFloat("Score");
	bestScore = PlayerPrefs.GetFloat("BestScore");
	}
	
	void OnGUI(){
		if(score > bestScore){
			bestScore = score;
			PlayerPrefs.SetFloat("BestScore",score);
		}
		
		GUI.color = Color.white;
		GUI.skin.label.fontSize = 30;
		GUI.skin.button.fontSize = 30;
		
		// Shown times 100 and truncated, like the in-game label: 12.345 displays as 1234.
		GUI.Label(new Rect(Screen.width/2 - 120 ,105 + Screen.height/2, 240, 200), "Score:\n" + (int)(score*100));
		GUI.Label(new Rect(Screen.width/2 - 120 ,Screen.height/2, 240, 200), "Best Score:\n" + (int)(bestScore*100));
		
		if (GUI.Button(new Rect(Screen.width/2 - 100, 75 + 2*Screen.height/3, 180, 70), "Retry?")){
			Application.LoadLevel(1);
		}
	}
}
