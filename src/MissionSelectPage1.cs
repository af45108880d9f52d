/*
 * Drives the mission selection screen. On start it animates the title and buttons in, reads the
 * unlocked mission count from PlayerPrefs and shows or locks each of the fifty level entries. Each
 * click casts a ray from this object's camera and acts on the name of whatever it hits. An
 * unlocked level stores its number, picks a scene through getLevelScene, hands that scene name to
 * Loading and then opens the Loading scene. Other hits return home or slide the level group
 * between its two pages.
 */
using UnityEngine;

public class MissionSelectPage1 : MonoBehaviour {

	GameObject levels;
	public GameObject[] AllLevels;
	public GameObject _levels;
	public GameObject _homeBtn;
	public GameObject _moregamesBtn;
	public GameObject _title;
	public GameObject leftBtn;
	public GameObject rightbtn;
	public GameObject levelgGroup;

	[HideInInspector]
	public int totalUnlockedLevels;
	public static string lvlName;
	private int totalMissions = 12;


	void Awake(){
	}

	
	// Use this for initialization
	void Start () {

		iTween.MoveFrom(_title.gameObject,iTween.Hash("y",10,"time",1.0f,"delay",0.1,"easetype","easeIn"));
		iTween.MoveTo(_homeBtn.gameObject,iTween.Hash("y",-2.8,"time",1.0f,"delay",0.7,"easetype","easeIn"));
		iTween.MoveTo(_moregamesBtn.gameObject,iTween.Hash("y",-2.8,"time",1.0f,"delay",0.8,"easetype","easeIn"));
		leftBtn.gameObject.SetActive(false);
			// A missing key reads as 0, so every entry falls into the locked branch.
			totalUnlockedLevels = PlayerPrefs.GetInt (GameEnums.TotalUnlockedMissions);
		// Indexes 0 through 49, so AllLevels needs at least fifty entries; entry i opens when i is
		// below the count, e.g. a count of 3 opens indexes 0, 1 and 2.
		for (int i = 0; i <= 49; i++) {
						
						if (i < totalUnlockedLevels) {
							print("fals::"+totalUnlockedLevels);
							AllLevels[i].SetActive(true);
							// Hides the parent's sprite and disables its collider so the parent no
							// longer catches the click ray.
							AllLevels[i].transform.parent.gameObject.GetComponent<SpriteRenderer>().enabled = false;
							AllLevels[i].transform.parent.gameObject.GetComponent<BoxCollider>().enabled = false;
							} else {
							print("truee ...");
							AllLevels[i].transform.parent.gameObject.GetComponent<SpriteRenderer>().enabled = true;
							AllLevels[i].transform.parent.gameObject.GetComponent<BoxCollider>().enabled = true;
							AllLevels[i].SetActive(false);
							}
		}
		
	}
	/// <summary>
	/// Maps mission numbers 13 to 50 onto scene numbers, so later missions reuse earlier scenes;
	/// e.g. 29 gives 5 and 39 gives 7. Any other number returns 1, though the caller only passes
	/// values above 12.
	/// </summary>
	int getLevelScene(int number)
	{	
		int level = 1;
		switch(number)
		{	
			case 13:
				level = 1;
				break;
			case 14:
				level = 2;
				break;
			case 15:
				level = 3;
				break;
			case 16:
				level = 4;
				break;
			case 17:
				level = 1;
				break;
				case 18:
				level = 2;
				break;
			case 19:
				level = 3;
				break;
			case 20:
				level = 4;
				break;
			case 21:
				level = 1;
				break;
			case 22:
				level = 2;
				break;
			case 23:
				level = 4;
				break;
			case 24:
				level = 3;
				break;
			case 25:
				level = 1;
				break;
			case 26:
				level = 3;
				break;
				case 27:
				level = 2;
				break;
				case 28:
				level = 4;
				break;
				case 29:
				level = 5;
				break;
				case 30:
				level = 4;
				break;
			case 31:
				level = 1;
				break;
			case 32:
				level = 2;
				break;
			case 33:
				level = 3;
				break;
			case 34:
				level = 4;
				break;
			case 35:
				level = 2;
				break;
				case 36:
				level = 3;
				break;
				case 37:
				level = 1;
				break;
				case 38:
				level = 4;
				break;
				case 39:
				level = 7;
				break;
				case 40:
				level = 3;
				break;
				case 41:
				level = 1;
				break;
				case 42:
				level = 2;
				break;
				case 43:
				level = 1;
				break;
				case 44:
				level = 4;
				break;
				case 45:
				level = 3;
				break;
				case 46:
				level = 2;
				break;
				case 47:
				level = 1;
				break;
				case 48:
				level = 3;
				break;
				case 49:
				level = 2;
				break;
				case 50:
				level = 1;
				break;
		}
		return level;
	}


	void Update () {

		if (Input.GetMouseButtonDown(0))
		{
			var ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;

			if (Physics.Raycast(ray, out hit, 1000.0f))
			{
				// Level objects are named level1 to level50, so i runs 1-based up to and including
				// the unlocked count; with a count of 3, level1 to level3 respond.
				for (int i = 1; i <= 50; i++) {
					if(hit.transform.name=="level"+i && i <= totalUnlockedLevels)
					{
					// Saves the 1-based mission number; missions 1 to 12 load the scene with the
					// same number, e.g. mission 5 loads level5, while mission 14 loads level2.
					PlayerPrefs.SetInt("currentlevel",i);
					int nextLevel = i;
						if(i > 12)
					{
						nextLevel = getLevelScene(i);
					}
					// Loading reads this static name to stream and then open the scene, so it must
					// be set before switching to Loading.
					Loading.levelName = "level"+nextLevel;

					Application.LoadLevel("Loading");
					}
			
				}
			if (hit.transform.name == "homebtn")
			{
				Application.LoadLevel("MenuPage");
			}
				// Only one arrow button is shown at a time; each slides levelgGroup to x 0 or -14
				// and swaps which arrow is visible.
				if (hit.transform.name == "LeftBtn")
				{
					rightbtn.gameObject.SetActive(true);
					leftBtn.gameObject.SetActive(false);

					iTween.MoveTo(levelgGroup.gameObject,iTween.Hash("X",0,"time",1.0f,"delay",0,"easetype","easeIn"));
					Debug.Log("Left btn");
				}
				if (hit.transform.name == "RightBtn")
				{
					Debug.Log("right btn");
					rightbtn.gameObject.SetActive(false);
					leftBtn.gameObject.SetActive(true);
					iTween.MoveTo(levelgGroup.gameObject,iTween.Hash("X",-14,"time",1.0f,"delay",0,"easetype","easeIn"));
				}

				if(hit.transform.name == "moregames")
				{

					print ("moregame............");
				}

				}
				
			}
		}
}
