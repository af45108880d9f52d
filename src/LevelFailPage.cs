using UnityEngine;

/// <summary>
/// Level-failed screen. It animates its widgets in, shows an ad after 2.5 s, and handles retry,
/// home and more-games clicks.
/// </summary>
public class LevelFailPage : MonoBehaviour {
bool retryClicked;
public GameObject _LFBg,_title,_retryBtn,_moregames,_homeBtn;
	
	void  Start (){
		iTween.FadeFrom(_LFBg.gameObject,iTween.Hash("alpha", 0, "time", 1f, "delay", 0.1, "easetype", "easeIn"));
		iTween.MoveFrom(_title.gameObject,iTween.Hash("y", 10f, "time", 1,"delay", 0.3, "easetype", "easeIn"));
		iTween.MoveFrom(_retryBtn.gameObject,iTween.Hash("x", 10f, "time", 1,"delay", 0.5, "easetype", "easeIn"));
		iTween.MoveFrom(_moregames.gameObject,iTween.Hash("y", -10,"time", 1, "delay", 0.7, "easetype", "easeIn"));
		iTween.MoveFrom(_homeBtn.gameObject,iTween.Hash("y", -10,"time", 1, "delay", 0.8, "easetype", "easeIn"));
			// The last tween ends at 0.8 + 1 = 1.8 s, before this ad.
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
				// Retry only sets a flag. The reload below runs in this same click, after the name
				// checks.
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
					int num = PlayerPrefs.GetInt("currentlevel");
					// Levels 1 to 12 keep their number. Only higher levels go through the table.
					if (num > 12) {
						num = getLevelScene (num);
					}
					// The reload goes through the Loading scene. For example, level 7 loads
					// "level7".
					Loading.levelName = "level"+num;
					Application.LoadLevel("Loading");
				}
			}
		}
	}
	/// <summary>
	/// Maps levels 13 to 50 to a scene number, mostly 1 to 4. Level 29 gives 5 and 39 gives 7. Any
	/// other input returns 1.
	/// </summary>
	int getLevelScene(int number){
		int myNumber = 1;
		switch (number) {
		case 13:
				myNumber = 1;
			break;
		case 14:
				myNumber =2;
			break;
		case 15: 
				myNumber = 3;
			break;
		case 16:
				myNumber =4;
			break;
		case 17:
				myNumber = 1;
			break;
		case 18:
				myNumber =  2;
			break;
		case 19:
				myNumber = 3;
			break;
		case 20:
				myNumber =4;
			break;
		case 21:
				myNumber = 1;
			break;
		case 22:
				myNumber =  2;
			break;
		case 23:
				myNumber = 4;
			break;
		case 24:
				myNumber = 3;
			break;
		case 25 :
				myNumber = 1;
			break;
		case 26:
				myNumber = 3;
			break;
		case 27:
				myNumber =2;
			break;
		case 28:
				myNumber = 4;
			break;
		
		case 29: 
				myNumber =5;
			break;
		case 30:
				myNumber =4;
			break;
		case 31:
				myNumber =  1;
			break;
		case 32:
				myNumber = 2;
			break;
		case 33:
				myNumber =3;
			break;
		case 34:
				myNumber =4;
			break;
		case 35:
				myNumber = 2;
			break;
		case 36:
				myNumber = 3;
			break;
		case 37:
				myNumber = 1;
			break;
		case 38:
				myNumber = 4;
			break;
		case 39:
				myNumber = 7;
			break;
		case 40:
				myNumber = 3;
			break;
		case 41:
				myNumber = 1;
			break;
		case 42:
				myNumber = 2;
			break;
		case 43:
				myNumber = 1;
			break;
		case 44:
				myNumber = 4;
			break;
		case 45:
				myNumber = 3;
			break;
		case 46:
				myNumber = 2;
			break;
		case 47:
				myNumber = 1;
			break;
		case 48:
				myNumber = 3;
			break;
		case 49:
				myNumber = 2;
			break;
		case 50:
				myNumber = 1;
			break;
		}
		return myNumber;
	}
}
