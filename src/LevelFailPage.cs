/*
 * Runs the level-fail screen. Start animates the panel in and schedules an ad for 2.5 seconds
 * later. Update raycasts each click and handles the retry, home and more-games buttons by the hit
 * object's name. A retry reloads the level saved under the PlayerPrefs key "currentlevel" through
 * the Loading scene, and getLevelScene maps numbers above 12 onto one of the level scenes.
 */
using UnityEngine;

public class LevelFailPage : MonoBehaviour {
/// <summary>
/// A retry hit sets this, and it is cleared in the same frame before the reload, so it never
/// carries over to a later click.
/// </summary>
bool retryClicked;
public GameObject _LFBg,_title,_retryBtn,_moregames,_homeBtn;
	
	void  Start (){
		iTween.FadeFrom(_LFBg.gameObject,iTween.Hash("alpha", 0, "time", 1f, "delay", 0.1, "easetype", "easeIn"));
		iTween.MoveFrom(_title.gameObject,iTween.Hash("y", 10f, "time", 1,"delay", 0.3, "easetype", "easeIn"));
		iTween.MoveFrom(_retryBtn.gameObject,iTween.Hash("x", 10f, "time", 1,"delay", 0.5, "easetype", "easeIn"));
		iTween.MoveFrom(_moregames.gameObject,iTween.Hash("y", -10,"time", 1, "delay", 0.7, "easetype", "easeIn"));
		iTween.MoveFrom(_homeBtn.gameObject,iTween.Hash("y", -10,"time", 1, "delay", 0.8, "easetype", "easeIn"));
			Invoke ("ShowAd", 2.5f);
		
	}
	void ShowAd() 
	{
		GameConfigs.Instance.ShowAd();
	}
	void foradd()
	{
		print("LF ad adding here.........");
		this.CancelInvoke("foradd");
	}
	
	void  Update (){
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit)) {
				if(hit.transform.name == "Retrybtn"){
					retryClicked = true;
				}
				if(hit.transform.name == "homebtn"){
					Application.LoadLevel("MenuPage");
				}
				if(hit.transform.name == "moregames"){
					print("more games...........");
					GameConfigs.Instance.ShowMoreGames();
				}
				if(retryClicked)
				{
					retryClicked = false;
					// The level comes from PlayerPrefs, not Status. Numbers up to 12 are used as
					// they are, so 7 loads "level7" through the Loading scene.
					int num = PlayerPrefs.GetInt("currentlevel");
					if (num > 12) {
						num = getLevelScene (num);
					}
					Loading.levelName = "level"+num;
					Application.LoadLevel("Loading");
				}
			}
		}
	}
	/// <summary>
	/// Maps level numbers 13 to 50 onto a scene number with a fixed table: 29 gives 5 and 39 gives
	/// 7. Any number outside the table, such as 51, falls back to the initial value 1.
	/// </summary>
	int getLevelScene(int number){
		int level = 1;
		switch (number) {
		case 13:
				level = 1;
			break;
		case 14:
				level =2;
			break;
		case 15: 
				level = 3;
			break;
		case 16:
				level =4;
			break;
		case 17:
				level = 1;
			break;
		case 18:
				level =  2;
			break;
		case 19:
				level = 3;
			break;
		case 20:
				level =4;
			break;
		case 21:
				level = 1;
			break;
		case 22:
				level =  2;
			break;
		case 23:
				level = 4;
			break;
		case 24:
				level = 3;
			break;
		case 25 :
				level = 1;
			break;
		case 26:
				level = 3;
			break;
		case 27:
				level =2;
			break;
		case 28:
				level = 4;
			break;
		
		case 29: 
				level =5;
			break;
		case 30:
				level =4;
			break;
		case 31:
				level =  1;
			break;
		case 32:
				level = 2;
			break;
		case 33:
				level =3;
			break;
		case 34:
				level =4;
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
}
