/*
 * Picks the character's starting animation from the saved level index, setting animator bools once
 * at startup.
 */
using UnityEngine;

public class AnimatorControllers : MonoBehaviour 
{
	public Animator anim;

	// Use this for initialization
	void Start () 
	{
		anim = GetComponent<Animator>();

		// With no saved level GetInt returns 0, giving the run idle; levels 1, 3, 7 to 9 and 11
		// get bomb fixing, 10 walks, and any other value keeps the animator defaults.
		if(PlayerPrefs.GetInt("SelectLevel")==0)
		{
			anim.SetBool("IDleWalk",false);
			anim.SetBool("IDleRun",true);
		}
		if(PlayerPrefs.GetInt("SelectLevel")==1)
		{
			anim.SetBool("IDleWalk",false);
			anim.SetBool("BombFixing",true);
		}
		if(PlayerPrefs.GetInt("SelectLevel")==3)
		{
			anim.SetBool("IDleWalk",false);
			anim.SetBool("BombFixing",true);
		}
		if(PlayerPrefs.GetInt("SelectLevel")>=7 && PlayerPrefs.GetInt("SelectLevel")<10)
		{
			anim.SetBool("IDleWalk",false);
			anim.SetBool("BombFixing",true);
		}
		if(PlayerPrefs.GetInt("SelectLevel")==10)
		{
			anim.SetBool("IDleWalk",true);
		}
		if(PlayerPrefs.GetInt("SelectLevel")==11)
		{
			anim.SetBool("IDleWalk",false);
			anim.SetBool("BombFixing",true);
		}
	}
}
