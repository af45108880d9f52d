/*
 * Decides how many enemies are active in the current level. Start publishes the instance in the
 * static data field, deactivates the first 18 entries of Enemies, then activates the first N. N
 * comes from a per-level table keyed by the PlayerPrefs value currentlevel.
 */
using UnityEngine;

public class EnemiesData : MonoBehaviour {
	/// <summary>
	/// Start touches indices 0 to 17 unconditionally, so the array needs at least 18 elements.
	/// </summary>
	public GameObject []Enemies;
	public static EnemiesData data;
	// Use this for initialization
	void Start () {
		data = this;
		// Everything is switched off first so that only the count from getenmiesList stays active,
		// whatever state the scene objects started in.
		for (int i=0;i<18;i++)
		{
			Enemies[i].gameObject.SetActive(false);
		}
		SetenemiesEnable ();
	}
	
	void SetenemiesEnable()
	{
		int listnumber = getenmiesList ();
		// Enemies are enabled in array order, so the first entries are the ones that appear on
		// low-count levels; a count above the array length would throw.
		for (int i=0; i<listnumber; i++) {
						Enemies [i].gameObject.SetActive (true);
				}

	}
	//This function should return the current Enemies number
	public int getenmiesList()
	{
		// GetInt returns 0 when the key is absent, which matches no case and yields the default.
		int currentLevel = PlayerPrefs.GetInt ("currentlevel");
		// This default of 3 also covers any level below 1 or above 50.
		int enemieslist = 3;
		switch (currentLevel) {
						case 1:
								// Example: level 1 gives 1 enemy, level 7 gives 5 and level 32
								// gives 18, the most the Start loop deactivates. Counts do not
								// rise steadily, since level 26 drops back to 3.
								enemieslist = 1;
								break;
						case 2:
								enemieslist = 2;
								break;
						case 3:
								enemieslist = 4;
								break;
						case 4:
								enemieslist = 4;
								break;
						case 5:
								enemieslist = 3;
								break;
						case 6:
								enemieslist = 3;
								break;
						case 7:
								enemieslist = 5;
								break;
						case 8:
								
								enemieslist = 4;
								break;
						case 9:
								
								enemieslist = 5;
								break;
						case 10:
								
								enemieslist = 5;
								break;
								
						case 11:
								
								enemieslist = 4;
								break;
								
						case 12:
								
								enemieslist = 3;
								break;
						case 13:
								
								enemieslist = 4;
								break;
								
						case 14:
								
								enemieslist = 5;
								break;
								
						case 15:
								
								enemieslist = 6;
								break;
						case 16:
								
								enemieslist = 7;
								break;
						case 17:
								
								enemieslist = 8;
								break;
						case 18:
								
								enemieslist = 8;
								break;
						case 19:
								
								enemieslist = 9;
								break;
						case 20:
								
								enemieslist = 9;
								break;
						case 21:
								
								enemieslist = 10;
								break;
								
						case 22:
								
								enemieslist = 12;
								break;
						case 23:
								
								enemieslist = 13;
								break;
								
						case 24:
								
								enemieslist = 13 ;
								break;
						case 25:
								
								enemieslist = 12;
								break;
						case 26:
								
								enemieslist = 3;
								break;
						case 27:
								
								enemieslist = 13;
								break;
						case 28:
								
								enemieslist = 14;
								break;
						case 29:
								
								enemieslist = 15;
								break;
						
						case 30:
								
								enemieslist = 16;
								break;
						case 31:
								
								enemieslist = 17;
								break;
						case 32:
								
								enemieslist =18 ;
								break;
						case 33:
								
								enemieslist = 16;
								break;
						case 34:
								
								enemieslist = 17;
								break;
						case 35:
								
								enemieslist =18 ;
								break;
						
						case 36:
								
								enemieslist = 14;
								break;
						case 37:
								
								enemieslist = 12;
								break;
						case 38:
								
								enemieslist = 15;
								break;
						
						case 39:
								
								enemieslist = 17;
								break;
						case 40:
								
								enemieslist = 13;
								break;
						case 41:
								
								enemieslist = 16;
								break;
						
						case 42:
								
								enemieslist = 9;
								break;
						case 43:
								
								enemieslist = 12;
								break;
						case 44:
								
								enemieslist = 16;
								break;
						
						case 45:
								
								enemieslist = 11;
								break;
						case 46:
								
								enemieslist = 18;
								break;
						
						case 47:
								
								enemieslist =8 ;
								break;
						case 48:
								
								enemieslist = 18;
								break;
						case 49:
								
								enemieslist = 18;
								break;
						case 50:
								
								enemieslist = 18;
								break;
								
								
		}

		return enemieslist;
	}
}
