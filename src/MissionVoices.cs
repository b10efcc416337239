/*
 * Starts level-specific scripted events shortly after the scene starts, based on the SelectLevel
 * preference. On level 0, after one second, it plays a voice clip, shows the censor object and
 * starts a police walk animation. On levels 6 and 7 it switches off a fire object after three
 * seconds; other levels schedule nothing.
 */
using UnityEngine;

public class MissionVoices : MonoBehaviour {

	public AudioClip l1_Audio;
	public GameObject censor;
	public GameObject fire07;
	public GameObject fire08;
	public GameObject policeLevel01;
	
	
	void Start () {
		if (PlayerPrefs.GetInt ("SelectLevel") == 0) {
			// Invoke finds the method by its name string, so renaming LevelOne, LevelSeven or
			// LevelEight stops these events without an error.
			Invoke ("LevelOne", 1f);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 1) 
		{
			
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 2) 
		{
			
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 3) 
		{
			
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 4) 
		{
			
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 5) 
		{
			
		} 
		else if (PlayerPrefs.GetInt ("SelectLevel") == 6) 
		{
			Invoke ("LevelSeven", 3f);
		}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 7) 
		{
			Invoke ("LevelEight", 3f);
		} 
		
	}
	
	void LevelOne () {
		// Needs an AudioSource on this same object.
		GetComponent<AudioSource> ().PlayOneShot (l1_Audio);
		censor.SetActive(true);
		policeLevel01.GetComponent<Animation> ().Play ("Walk with carbine aimed");
	}
	
	void LevelSeven () {
		fire07.SetActive (false);
	}
	
	void LevelEight () {
		fire08.SetActive (false);
	}
	
}
