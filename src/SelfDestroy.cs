using UnityEngine;

public class SelfDestroy : MonoBehaviour {

	public float delayTime;
	public bool anim = false;

	// Use this for initialization
	void Start ()
	{
		// Random.Range with ints excludes the upper bound, so number is 0 to 9 and "Shame" is true
		// for about half the spawns.
		int number = Random.Range(0, 10);
		
		if (number % 2 == 0)
		{
			gameObject.GetComponent<Animator>().SetBool("Shame", true);
		}
		else
		{
			gameObject.GetComponent<Animator>().SetBool("Shame", false);
		}

		// A delayTime of 0 destroys the object at the end of this frame.
		Destroy(gameObject, delayTime);
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
