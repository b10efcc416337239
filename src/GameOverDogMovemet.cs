/*
 * Once the mission is complete, moves a dog back and forth between two waypoints after a
 * one-second wait, playing its walk animation. A repeating search refreshes the followPoint object
 * each second, and that object is detached from its parent at completion.
 */
using UnityEngine;
using System.Collections;

public class GameOverDogMovemet : MonoBehaviour {


	private GameObject target;
	public Transform target1;
	public Transform target2;
	private GameObject playerTarget;
	private RaycastHit hit;
	private float rotationSpeed = 3;
	private float moveSpeed = 2;
	private float waypoint = 1;
	public bool waitToMove = false;

	
	// Use this for initialization
	void Start () 
	{

		InvokeRepeating("findTarget",0f,1f);
		
	}

	// Update is called once per frame
	void Update () 
	{
		if(GuiController.missionComplete)
		{
			target.transform.parent = null;

			if(waitToMove)
			{
				DogMoveAfterGameOver();
			}

			// A new one-second coroutine starts on each completed frame; the first to finish
			// enables movement.
			StartCoroutine (waitToMoveDog ());
		}
	}
	
	void findTarget()
	{
		target = GameObject.FindWithTag("followPoint");
	}
	
	void DogMoveAfterGameOver()
	{

		// Waypoint 1 heads for target1 and 2 for target2; within 1 unit the goal flips, so the dog
		// patrols indefinitely.
		if(waypoint == 1)
		{
			float distance = (target1.position - transform.position).magnitude;
			if (distance > 1)
			{
				
				transform.GetComponent<Animation>().Play("walk");
				var newRotation = Quaternion.LookRotation(target1.position - transform.position);
				// Slerp by rotationSpeed times deltaTime eases the turn, and movement follows the
				// current facing, so the path curves.
				transform.rotation = Quaternion.Slerp(transform.rotation, newRotation,rotationSpeed*Time.deltaTime);
				transform.position += transform.forward * moveSpeed * Time.deltaTime;
			}
			
			if(distance<1)
			{
				waypoint = 2;
			}
			
		}
		else if(waypoint == 2)
		{
			float distance = (target2.position - transform.position).magnitude;
			if (distance > 1)
			{
				
				transform.GetComponent<Animation>().Play("walk");
				var newRotation = Quaternion.LookRotation(target2.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, newRotation,rotationSpeed*Time.deltaTime);
				transform.position += transform.forward * moveSpeed * Time.deltaTime;
				
				
			}
			if(distance<1)
			{
				waypoint = 1;
			}
			
		}
		
	}

	IEnumerator waitToMoveDog()
	{
		yield return new WaitForSeconds(1f);
		waitToMove = true;
	}
}
