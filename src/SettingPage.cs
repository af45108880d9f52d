/*
 * Runs the settings screen. Start fades in the logo background and slides the title, more-games,
 * home and sound buttons in from off-screen with staggered delays. Update raycasts each click from
 * the main camera and matches the hit collider's object name.
 */
using UnityEngine;

public class SettingPage : MonoBehaviour {

	
	public GameObject _title;
	public GameObject _logoBg;
	public GameObject _homebtn;
	public GameObject _soundBtn;
	public GameObject _moregames;
	
	
	// Use this for initialization

	void Awake()
	{
	}
	void Start () {
		
		iTween.FadeFrom(_logoBg.gameObject, iTween.Hash("alpha",0,"time",0.8f,"delay",0.1));
		
		iTween.MoveFrom(_title.gameObject, iTween.Hash("y",10,"time",1,"delay",.1, "easetype","easeIn"));
		iTween.MoveFrom(_moregames.gameObject, iTween.Hash("y",-10,"time",1,"delay",.4, "easetype","easeIn"));
		iTween.MoveFrom(_homebtn.gameObject, iTween.Hash("y",-10,"time",1,"delay",.4, "easetype","easeIn"));
		iTween.MoveFrom(_soundBtn.gameObject, iTween.Hash("y",-10,"time",1,"delay",.6, "easetype","easeIn"));
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown(0))
		{
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;

			if (Physics.Raycast(ray, out hit, 1000.0f))
			{
				// Home returns to MenuPage; more-games defers to
				// GameConfigs.Instance.ShowMoreGames.
				if(hit.collider.gameObject.name == "Homebtn")
				{					
					Application.LoadLevel("MenuPage");
				}
				if(hit.collider.gameObject.name == "Moregamesbtn")
				{					
					GameConfigs.Instance.ShowMoreGames();
				}
			}
		}
	}
}   
