using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
	// Use this for initialization
	void Awake () {
        // The banner is requested before this scene hands off to scene 1.
        StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.BOTTOM);
        Application.LoadLevel(1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
