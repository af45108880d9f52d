/*
 * Runs the store screen. Start animates the background, title, purchase buttons and the home and
 * more-games buttons into place, then reads saved purchase and progress flags in checkLocks.
 * Update raycasts each click from the main camera up to 10000 units. By the hit object's name, it
 * either returns to the menu or starts an in-app purchase of the matching product through the
 * billing plugin.
 */
using UnityEngine;
using Prime31;

public class StorePage : MonoBehaviour {
	
	
	// Use this for initialization
	public GameObject _storeBg;
	
	public GameObject _title;
	public GameObject _homeBtn;
	public GameObject _moregames;
	public GameObject _storebtns;
	public GameObject _restore;


	

	bool onTimeclick = false;
	bool mgamesclicked;
		


	void Start () {

		iTween.FadeFrom(_storeBg.gameObject,iTween.Hash("alpha",0,"time",1.0f,"delay",0.1,"easetype","easeIn"));
		
		iTween.MoveFrom(_title.gameObject,iTween.Hash("y",10.0f,"time",0.3f,"delay",0.2,"easetype","easeIn"));
		iTween.MoveFrom(_storebtns.gameObject,iTween.Hash("x",15,"time",1,"delay",.3, "easetype","easeIn"));
		// Home and more-games move to y -3.19 rather than from an offset, so their scene positions
		// act as start points.
		iTween.MoveTo(_homeBtn.gameObject,iTween.Hash("y",-3.19,"time",1,"delay",.7, "easetype","easeIn"));
		iTween.MoveTo(_moregames.gameObject,iTween.Hash("y",-3.19,"time",1,"delay",.8,"easetype","easeIn"));
		checkLocks();
		onTimeclick = false;
	}
	
	void checkLocks()
	{
		if (PlayerPrefs.GetString (GameEnums.NoAdsDone) == "true") {
		}
		if (PlayerPrefs.GetInt ("archerylocks") >= 12) {
		}

		if(PlayerPrefs.GetInt("archerylocks") >= 15 && PlayerPrefs.GetInt ("bow2buy") == 1 && PlayerPrefs.GetInt ("bow3buy") == 1 && PlayerPrefs.GetInt ("bow4buy") == 1 && PlayerPrefs.GetInt ("bow5buy") == 1 && PlayerPrefs.GetInt ("bow6buy") == 1)
		{
		}
	}	
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown(0))
		{
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if (Physics.Raycast(ray, out hit, 10000.0f))
			{
				if(hit.collider.gameObject.name == "homebtn")
				{		
					Application.LoadLevel("Menupage");	
				}
				
					// Each buy button name maps to one product identifier passed to
					// GoogleIAB.purchaseProduct.
					if (hit.collider.gameObject.name == "Buybtn1") {
							GoogleIAB.purchaseProduct ("com.seldevia.beachsniper.unlockguns");
					}
					if (hit.collider.gameObject.name == "Buybtn2") {
							GoogleIAB.purchaseProduct ("com.seldevia.beachsniper.unlocklevels");
					}
					if (hit.collider.gameObject.name == "Buybtn3") {
							GoogleIAB.purchaseProduct ("com.seldevia.beachsniper.unlockall");
					}
					if (hit.collider.gameObject.name == "noadsbtn") {
							GoogleIAB.purchaseProduct ("com.seldevia.beachsniper.noads");
					}
					if (hit.collider.gameObject.name == "restore") {
							Debug.Log("restore btn action");
					}
			}
		}
	}
	
	/// <summary>
	/// Rebuilds the pixel inset at origin 0,0 from its current width and height, passed through
	/// ScaleController.scaledRect.
	/// </summary>
	void SetToScaleController(GUITexture guiObject)
	{
		guiObject.pixelInset = ScaleController.scaledRect(0, 0, guiObject.gameObject.guiTexture.pixelInset.width, guiObject.gameObject.guiTexture.pixelInset.height);
	}
}
