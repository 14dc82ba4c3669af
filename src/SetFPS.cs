using UnityEngine;

public class SetFPS : MonoBehaviour {

	public void Start () {//initializing framerate and quality settings
		// captureFramerate makes Time advance a fixed 1/30 s per frame, regardless of real time.
		Application.targetFrameRate = 30;
		Time.captureFramerate = 30;
		Time.fixedDeltaTime = 1.0f/30.0f;
		QualitySettings.vSyncCount = 2;
	}
}
