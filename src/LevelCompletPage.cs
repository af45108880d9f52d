/*
 * Runs the level-complete screen. On start it animates the panel elements in, advances
 * Status.currentlevel, raises the stored mission and gun unlocks when the new level reaches them,
 * and schedules an ad for 2.5 seconds later. Update raycasts each mouse click and switches scene
 * by the name of the object hit. OnGUI draws the score, bonus and headshot counts from Status.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelCompletPage : MonoBehaviour {
	public GameObject _LCBg,_title,_nextBtn,_moregames,_shareBtn,_homeBtn;
	
	public GUIStyle guiStyle;
	private bool hidegui;

	void  Start (){
		iTween.FadeFrom(_LCBg.gameObject,iTween.Hash("alpha", 0, "time", 1f, "delay", 0.1, "easetype", "easeIn"));
		iTween.MoveFrom(_title.gameObject,iTween.Hash("y", 10,"time", 1, "delay", 0.1, "easetype", "easeIn"));
		iTween.MoveFrom(_nextBtn.gameObject,iTween.Hash("x", 10,"time", 1, "delay", 0.1, "easetype", "easeIn"));
		iTween.MoveFrom(_moregames.gameObject,iTween.Hash("y", -10,"time", 1, "delay", 0.7, "easetype", "easeIn"));
		iTween.MoveFrom(_homeBtn.gameObject,iTween.Hash("y", -10,"time", 1, "delay", 0.7, "easetype", "easeIn"));
		
		iTween.MoveFrom(_shareBtn.gameObject,iTween.Hash("x", 10, "time", 1, "delay", 0.8, "easetype", "easeIn"));
		
		print(Status.pointsScore + " : StatuspointsScore");
		
		// Start runs once per scene load, so each load advances the level by one. The stored
		// unlocked count only rises: reaching level 8 with 10 stored leaves 10.
		Status.currentlevel++;
		if (Status.currentlevel > PlayerPrefs.GetInt (GameEnums.TotalUnlockedMissions)) {
			PlayerPrefs.SetInt (GameEnums.TotalUnlockedMissions, Status.currentlevel);
		}
		
		// Only the exact levels 30, 35, 40 and 45 grant a gun tier, and the <= check keeps a
		// higher stored tier from being lowered. Reaching 35 with tier 1 stored sets 3, while tier
		// 4 stored stays 4.
		if (Status.currentlevel == 30 && PlayerPrefs.GetInt (GameEnums.unlockdGuns) <= 2) {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 2);
		} else if (Status.currentlevel == 35 && PlayerPrefs.GetInt (GameEnums.unlockdGuns) <= 3) {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 3);
		} else if (Status.currentlevel == 40 && PlayerPrefs.GetInt (GameEnums.unlockdGuns) <= 4) {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 4);
		} else if (Status.currentlevel == 45 && PlayerPrefs.GetInt (GameEnums.unlockdGuns) <= 5) {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 5);
		}
		Invoke ("ShowAd", 2.5f); 
	}
	void ShowAd() 
	{
		GameConfigs.Instance.ShowAd();
	}
	void Update() {
		if (Input.GetMouseButtonDown(0)) {
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit)) {
				// Buttons are matched by the hit object's name, so a button renamed in the scene
				// no longer triggers its branch.
				if (hit.transform.name == "nextbtn"){
						Loading.levelName = "UpgradePage"; 
						Application.LoadLevel("Loading");
				}
				if (hit.transform.name == "homeBtn"){
					Application.LoadLevel("MenuPage");
				}
				if (hit.transform.name == "moregames"){
					Debug.Log("More games..");
				}
				if (hit.transform.name == "sharebtn"){
				}
			}
		}
	}
	
	void foradd()
	{
		print("LC Ad adding here..............");
		this.CancelInvoke("foradd");
	}
	
	void  OnGUI (){ 
		
		guiStyle.fontSize = 20;
		guiStyle.fontStyle = FontStyle.Bold;
		
		// Positions are screen fractions, so on a 1280x720 screen the score lands near (346, 267).
		// The fixed 1000-pixel rect leaves room for the text.
		GUI.Label(new Rect(Screen.width/3.7f, Screen.height/2.7f, 1000, 1000), Status.pointsScore.ToString(), guiStyle);
		GUI.Label(new Rect(Screen.width/3.7f, Screen.height/1.75f, 1000, 1000), Status.bonus.ToString(), guiStyle);
		GUI.Label(new Rect(Screen.width/2, Screen.height/1.2f, 1000, 1000), Status.headShotsScore.ToString(), guiStyle);
	}
	
	IEnumerator wait()
	{
		GUI.contentColor = Color.white;
		yield return new WaitForSeconds(5);
		hidegui = true;
	}
}
