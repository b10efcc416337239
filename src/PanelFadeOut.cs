/*
 * Fades the attached UI Image to fully transparent over one second whenever the object is enabled.
 */
using UnityEngine;

public class PanelFadeOut : MonoBehaviour {

	void OnEnable () 
		{
		GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha (0f, 1f, false);
		}
}
