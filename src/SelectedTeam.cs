using UnityEngine;

public class SelectedTeam : MonoBehaviour {

	public Material[] team_Mats01;
	public Material[] team_Mats02;
	public Material[] team_Mats03;
	
	// Use this for initialization
	void Start () 
	{
		// A saved team choice is kept; with none saved, team 2 is stored.
		PlayerPrefs.SetInt("Bots",PlayerPrefs.GetInt("Bots",2));
		if(PlayerPrefs.GetInt("Bots")==1)
		{
			// Assigning the array replaces every material slot on the renderer, so each array
			// should match the mesh's slot count.
			gameObject.GetComponent<Renderer>().materials = team_Mats01;
		}
		else if(PlayerPrefs.GetInt("Bots")==2)
		{
			gameObject.GetComponent<Renderer>().materials = team_Mats02;
		}
		else if(PlayerPrefs.GetInt("Bots")==3)
		{
			gameObject.GetComponent<Renderer>().materials = team_Mats03;
		}

		
	}

	// Update is called once per frame
	void Update () 
	{
	}
}
