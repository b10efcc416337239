/*
 * Spawns enemies and teammates at the start of a match, using shuffled spawn points. Awake picks
 * an enemy count from the game mode and PlayerPrefs and fills randomNumbers with a random order of
 * spawn indices via DecimalRandomGenerate. It then instantiates enemyPref at the first that many
 * points in that order. TeamModeCondition places teammates in TeamUpMode, and in SurvivalMode a
 * repeating check adds one enemy at a time using the same random order.
 */
using UnityEngine;

public class Spawner : MonoBehaviour {

	public GameObject enemyPref;
	public GameObject[] teamMemeberPref;
	public GameObject[] enemies;
	public GameObject[] teamMemebers;
	public AudioClip go_Clip;
	public static int randEnemy;
	public int[] randomNumbers;
	public int minimumEnemies = 8;
	public int minimumTM = 3;
	public int counter;


	AudioSource audio;

	void Awake () {


			// In TournamentMode, Match chooses 8, 10 or 12 enemies and a FinalMatch of 1 chooses
			// 15. These are separate checks, so both can spawn in one Awake. If there are fewer
			// spawn points than the count, each point is used once.
			if (WeaponCaches.game_ModeSelected == "TournamentMode") {

				print (PlayerPrefs.GetInt ("Match"));
				if (PlayerPrefs.GetInt ("Match") == 1) {
					DecimalRandomGenerate (enemies.Length);

					for (int i = 0; i < enemies.Length; i++) {
						if (i < 8) {
							randEnemy = randomNumbers [i];	
							Instantiate (enemyPref, enemies [randEnemy].transform.position, Quaternion.identity);
						}						
					}						
					Invoke ("TeamModeCondition", 0);										
			}
				
				if (PlayerPrefs.GetInt ("Match") == 2) {
					DecimalRandomGenerate (enemies.Length);
					
					for (int i = 0; i < enemies.Length; i++) {
						if (i < 10) {
							randEnemy = randomNumbers [i];	
							Instantiate (enemyPref, enemies [randEnemy].transform.position, Quaternion.identity);
						}						
					}						
					Invoke ("TeamModeCondition", 0);
				}
				
				if (PlayerPrefs.GetInt ("Match") == 3) {
					DecimalRandomGenerate (enemies.Length);
					
					for (int i = 0; i < enemies.Length; i++) {
						if (i < 12) {
							randEnemy = randomNumbers [i];	
							Instantiate (enemyPref, enemies [randEnemy].transform.position, Quaternion.identity);
						}						
					}						
					Invoke ("TeamModeCondition", 0);
				}
			
				if (PlayerPrefs.GetInt ("FinalMatch") == 1) {
					DecimalRandomGenerate (enemies.Length);
					
					for (int i = 0; i < enemies.Length; i++) {
						if (i < 15) {
							randEnemy = randomNumbers [i];	
							Instantiate (enemyPref, enemies [randEnemy].transform.position, Quaternion.identity);
						}						
					}						
					Invoke ("TeamModeCondition", 0);
				}

		}										
				else{

						DecimalRandomGenerate (enemies.Length);
						
						for (int i = 0; i < enemies.Length; i++) {
							// Other modes spawn minimumEnemies plus the level index; for example,
							// level 3 gives 8 + 3 = 11 enemies.
							if (i < minimumEnemies + PlayerPrefs.GetInt ("SelectLevel")) {
								randEnemy = randomNumbers [i];
								Instantiate (enemyPref, enemies [randEnemy].transform.position, Quaternion.identity);
							}
						}

						ArcadeModeCondition ();
						// TeamModeCondition regenerates randomNumbers only in TeamUpMode, so in
						// SurvivalMode the enemy order is still there for SurvivalModeCondition.
						TeamModeCondition ();				
						// Runs the survival check every two seconds, the first time after two
						// seconds.
						InvokeRepeating ("SurvivalModeCondition", 2, 2);
						

						audio = GetComponent<AudioSource> ();
						
						Debug.Log ("PlayerPrefs.GetInt(GetBot)" + PlayerPrefs.GetInt ("GetBot") + WeaponCaches.game_ModeSelected);


			}
		
	}

	void ArcadeModeCondition () {

	}

	void TeamModeCondition () {
		
		if (WeaponCaches.game_ModeSelected == "TeamUpMode") {
			DecimalRandomGenerate (teamMemebers.Length);
			
			// Every teammate spawn point gets exactly one teammate; the shuffle only changes the
			// order of creation. The prefab index comes from the GetBot preference, which is 0 if
			// unset.
			for (int i = 0; i < teamMemebers.Length; i++) {
				randEnemy = randomNumbers[i];			
				Instantiate (teamMemeberPref[PlayerPrefs.GetInt("GetBot")], teamMemebers[randEnemy].transform.position, Quaternion.identity);
			}			
		}
		
	}


	void SurvivalModeCondition () {

		if (WeaponCaches.game_ModeSelected == "SurvivalMode") {
			// Living enemies are counted as the objects tagged Flash.
			int enemiesLeft = GameObject.FindGameObjectsWithTag ("Flash").Length;
			
			// Uses integer division. With minimumEnemies at 8, fewer than 4 enemies left triggers
			// a spawn and minimumEnemies becomes 9. The threshold therefore rises by one every two
			// spawns (8 gives 4, 9 gives 4, 10 gives 5).
			if (enemiesLeft < (minimumEnemies / 2)) {
			
				minimumEnemies = minimumEnemies + 1;
			
				if (minimumEnemies < randomNumbers.Length) {	
					// The loop runs exactly once, spawning at randomNumbers[minimumEnemies]. Once
					// minimumEnemies reaches the array length, no more enemies appear.
					for (int i = minimumEnemies; i < minimumEnemies + 1; i++) {
						randEnemy = randomNumbers [i];
						Instantiate (enemyPref, enemies [randEnemy].transform.position, Quaternion.identity);
					}
				}
			}

		}
	}

	void OnEnable()
	{
		// Calls Go_Go_Go one second after each activation; the name string must match the method.
		Invoke ("Go_Go_Go", 1);
	}

	void Go_Go_Go () {
	}

	/// <summary>
	/// Fills randomNumbers with a random arrangement of 0 to genPos - 1. Random.Range excludes its
	/// upper bound. A repeated draw is rejected by stepping count back so the same slot is drawn
	/// again; for example, with genPos 3 the draws 2, 2, 0, 1 give [2, 0, 1]. A genPos of 0 gives
	/// an empty array.
	/// </summary>
	void DecimalRandomGenerate (int genPos)
	{
				int count = 0;
				randomNumbers = new int[genPos];
				while (count < randomNumbers.Length) {
						bool dup = false;
						int x = Random.Range (0, genPos);
						randomNumbers [count] = x;
						for (int i = 0; i < count; i++) {
								if (randomNumbers [i] == randomNumbers [count]) {
										dup = true;
										break;
								}
						}
						if (dup) {
								count--;
						}
						count++;
				}
		}
}
