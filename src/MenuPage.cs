/*
 * Runs the main menu. Start seeds default progress, resets player health and shows an ad. Update
 * opens the play, settings or store scene, or more games, depending on which named collider a
 * click hits.
 */
using UnityEngine;

public class MenuPage : MonoBehaviour {
int clickCount;
	
	public GameObject _menuBg,_title, _playBtn, _moregames,_storebtn, _settingBtn;

	/// <summary>
	/// Static, so it counts menu starts across scene loads for the life of the process.
	/// </summary>
	public static int showedtimes = 0;

	void Awake (){
	}
	void Start () {
		showedtimes++;
		// Defaults are written only when a key is missing, so saved progress is kept, but health
		// is reset to 100 on every menu visit.
		if (!PlayerPrefs.HasKey (GameEnums.TotalUnlockedMissions)) {
			PlayerPrefs.SetInt (GameEnums.TotalUnlockedMissions, 1);
		}
		if (!PlayerPrefs.HasKey (GameEnums.unlockdGuns)) {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 1);
		}
		PlayerPrefs.SetFloat(GameEnums.playerHealth, 100); 
		GameConfigs.Instance.ShowAd();
	}
	void  Update (){
			
			if(Input.GetMouseButtonDown(0)){
				Ray ray= Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if(Physics.Raycast(ray,out hit,1000))
				{
					if(hit.collider.gameObject.name == "PlayBtn")
					{
						Application.LoadLevel("UpgradePage");
					}
					if(hit.collider.gameObject.name == "SettingBtn")
					{
						Application.LoadLevel("SettingPage");
					}
					if(hit.collider.gameObject.name == "StoreBtn")
					{
						Application.LoadLevel("Store");
					}
					if(hit.collider.gameObject.name == "MoregamesBtn")
					{
						GameConfigs.Instance.ShowMoreGames();
					}
					} } }
	
	
	void MovingControls(Vector2 position)
	{
	}

	
	}
