using UnityEngine;

public class PanelFadeIn : MonoBehaviour {

	// Use this for initialization
	void OnEnable () {
		// Fades to half opacity over 1.5 seconds. With ignoreTimeScale false, the fade stalls
		// while Time.timeScale is 0.
		GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha (0.5f, 1.5f, false);
	}
}
