using System;
using System.IO;
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from a clean engine and clean prefs, with the example's scenes, and reads what
// the game printed.
public class GameTests : IDisposable {
	const string moreGames = "open URL: https://play.google.com/store/apps/developer?id=Sample+Studio";
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter ();

	public GameTests () {
		Host.reset ();
		Scenes.register ();
		Console.SetOut (output);
	}

	public void Dispose () { Console.SetOut (console); }

	string printed () {
		var text = output.ToString ();
		// Clearing after reading means each call returns only what was printed since the previous
		// one; tests call it on its own to drop earlier output.
		output.GetStringBuilder ().Clear ();
		return text;
	}

	static void boot () {
		Host.load ("Boot");
		// One second is 50 frames of 20 ms, on top of the frame Host.load runs.
		Host.wait (1);
	}

	static void open (string scene) {
		Host.load (scene);
		// 0.1 s is 5 frames, because the loop runs for ms 0, 20, 40, 60 and 80.
		Host.wait (0.1f);
	}

	static void click (string name) {
		// This fails, with the name as its message, when no active object of that name has an
		// enabled collider; the click itself takes one frame.
		Assert.True (Host.click (name), name);
		Host.wait (0.1f);
	}

	/// <summary>
	/// Unlike Host.click, this needs no collider, so it also works for titles and enemies.
	/// </summary>
	static bool active (string name) { return Host.objects.Any (o => o.name == name && o.activeInHierarchy); }

	/// <summary>
	/// This finds inactive objects too, and throws when no object has the name.
	/// </summary>
	static GameObject find (string name) { return Host.objects.First (o => o.name == name); }

	[Fact]
	public void boot_keeps_its_object_loads_the_menu_and_shows_an_interstitial () {
		boot ();
		Assert.Equal ("MenuPage", Host.scene);
		Assert.True (active ("GameConfigs"));
		Assert.Contains ("AdMob: interstitial shown", printed ());
	}

	[Fact]
	public void ads_follow_no_ads_and_the_interstitial () {
		boot ();
		printed ();
		GameConfigs.Instance.ShowAd ();
		Assert.Contains ("Unity Ads: video ad shown", printed ());
		// 240 s is 12000 frames.
		Host.wait (240);
		GameConfigs.Instance.ShowAd ();
		Assert.Contains ("AdMob: interstitial shown", printed ());
		PlayerPrefs.SetInt ("NoAdsDone", 1);
		GameConfigs.Instance.ShowAd ();
		Assert.DoesNotContain ("shown", printed ());
	}

	[Fact]
	public void more_games_opens_the_store_page () {
		boot ();
		click ("MoregamesBtn");
		Assert.Contains (moreGames, printed ());
	}

	[Fact]
	public void menu_seeds_a_first_run_and_keeps_stored_progress () {
		boot ();
		Assert.Equal (1, PlayerPrefs.GetInt ("TotalUnlockedMissions"));
		Assert.Equal (1, PlayerPrefs.GetInt ("unlockdGuns"));
		// playerHealth is stored as a float, so it is read from Host.prefs directly: the stub's
		// GetInt gives 0 for a value that is not an int.
		Assert.Equal (100f, Host.prefs["playerHealth"]);
		PlayerPrefs.SetInt ("TotalUnlockedMissions", 7);
		PlayerPrefs.SetInt ("unlockdGuns", 3);
		// Each button is pressed from a freshly opened MenuPage, since every click leaves that
		// page.
		foreach (var (button, scene) in new[] { ("PlayBtn", "UpgradePage"), ("SettingBtn", "SettingPage"), ("StoreBtn", "Store") }) {
			open ("MenuPage");
			click (button);
			Assert.Equal (scene, Host.scene);
		}
		Assert.Equal (7, PlayerPrefs.GetInt ("TotalUnlockedMissions"));
		Assert.Equal (3, PlayerPrefs.GetInt ("unlockdGuns"));
	}

	[Fact]
	public void settings_slide_in_and_lead_home_and_to_more_games () {
		boot ();
		Host.load ("SettingPage");
		// The title is checked after the single frame of Host.load, before the slide-in has run;
		// after 1.2 s more it is at 0.
		Assert.Equal (10, find ("title").transform.position.y);
		Host.wait (1.2f);
		Assert.Equal (0, find ("title").transform.position.y);
		click ("Moregamesbtn");
		Assert.Contains (moreGames, printed ());
		click ("Homebtn");
		Assert.Equal ("MenuPage", Host.scene);
	}

	[Fact]
	public void store_buttons_start_purchases_that_stay_unpaid () {
		boot ();
		open ("Store");
		printed ();
		foreach (var button in new[] { "Buybtn1", "Buybtn2", "Buybtn3", "noadsbtn" }) click (button);
		var text = printed ();
		foreach (var product in new[] { "unlockguns", "unlocklevels", "unlockall", "noads" })
			Assert.Contains ("purchaseProduct (com.seldevia.beachsniper." + product + "): failed", text);
		Assert.Equal (1, PlayerPrefs.GetInt ("unlockdGuns"));
		Assert.Equal (1, PlayerPrefs.GetInt ("TotalUnlockedMissions"));
		Assert.Equal (0, PlayerPrefs.GetInt ("NoAdsDone"));
		click ("homebtn");
		Assert.Equal ("MenuPage", Host.scene);
	}

	[Fact]
	public void purchases_set_their_prefs_and_owned_products_are_restored () {
		// The product is added before boot, so any inventory query from then on reports it as
		// owned.
		GoogleIAB.owned.Add ("com.seldevia.beachsniper.unlocklevels");
		boot ();
		Assert.Equal (12, PlayerPrefs.GetInt ("TotalUnlockedMissions"));
		Assert.Equal (1, PlayerPrefs.GetInt ("unlockdGuns"));
		GoogleIABManager.deliverPurchase ("com.seldevia.beachsniper.unlockguns");
		Assert.Equal (5, PlayerPrefs.GetInt ("unlockdGuns"));
		GoogleIABManager.deliverPurchase ("com.seldevia.beachsniper.noads");
		Assert.Equal (1, PlayerPrefs.GetInt ("NoAdsDone"));
		printed ();
		open ("Store");
		click ("Buybtn3");
		Assert.Contains ("GoogleIAB.queryInventory", printed ());
	}

	[Fact]
	public void mission_select_opens_unlocked_missions_only () {
		boot ();
		PlayerPrefs.SetInt ("TotalUnlockedMissions", 3);
		open ("MissionSelectPage1");
		Assert.True (active ("level3"));
		Assert.False (active ("level4"));
		Assert.False (find ("lock3").GetComponent<BoxCollider> ().enabled);
		Assert.True (find ("lock4").GetComponent<SpriteRenderer> ().enabled);
		// Host.click returns false and runs no frame when nothing active with an enabled collider
		// has the name.
		Assert.False (Host.click ("level4"));
		click ("RightBtn");
		Host.wait (1);
		Assert.Equal (-14, find ("levelgGroup").transform.position.x);
		Assert.True (active ("LeftBtn"));
		click ("level3");
		Assert.Equal (3, PlayerPrefs.GetInt ("currentlevel"));
		Assert.Equal ("Loading", Host.scene);
		Host.wait (2);
		Assert.Equal ("level3", Host.scene);
		open ("MissionSelectPage1");
		click ("homebtn");
		Assert.Equal ("MenuPage", Host.scene);
	}

	[Fact]
	public void mission_select_and_retry_load_the_same_scene_for_every_mission () {
		boot ();
		PlayerPrefs.SetInt ("TotalUnlockedMissions", 50);
		for (int i = 1; i <= 50; i++) {
			open ("MissionSelectPage1");
			click ("level" + i);
			// Loading.levelName is static, so it still holds the mission's scene after the fail
			// page opens.
			var chosen = Loading.levelName;
			open ("LevelFailPage");
			click ("Retrybtn");
			Assert.Equal (chosen, Loading.levelName);
		}
	}

	[Fact]
	public void loading_waits_two_seconds_after_streaming_then_loads_the_level () {
		boot ();
		Loading.levelName = "level5";
		Host.load ("Loading");
		// 1.9 s after the load frame falls short of the two seconds; the next 0.2 s passes them.
		Host.wait (1.9f);
		Assert.Equal ("Loading", Host.scene);
		Host.wait (0.2f);
		Assert.Equal ("level5", Host.scene);
	}

	[Fact]
	public void a_level_shows_the_enemies_of_its_mission () {
		boot ();
		PlayerPrefs.SetInt ("currentlevel", 7);
		open ("level7");
		Assert.Equal (5, Enumerable.Range (1, 18).Count (n => active ("enemy" + n)));
		PlayerPrefs.SetInt ("currentlevel", 51);
		open ("level1");
		Assert.Equal (3, Enumerable.Range (1, 18).Count (n => active ("enemy" + n)));
	}

	[Fact]
	public void level_complete_moves_on_and_unlocks_and_shows_an_ad () {
		boot ();
		PlayerPrefs.SetInt ("currentlevel", 29);
		open ("LevelCompletPage");
		Assert.Equal (30, PlayerPrefs.GetInt ("currentlevel"));
		Assert.Equal (30, PlayerPrefs.GetInt ("TotalUnlockedMissions"));
		Assert.Equal (2, PlayerPrefs.GetInt ("unlockdGuns"));
		// Host.labels holds only the labels from the last frame's OnGUI.
		Assert.Equal (3, Host.labels.Count);
		printed ();
		Host.wait (2.4f);
		Assert.Contains ("Unity Ads: video ad shown", printed ());
		click ("nextbtn");
		Host.wait (2);
		Assert.Equal ("UpgradePage", Host.scene);
		open ("LevelCompletPage");
		click ("homeBtn");
		Assert.Equal ("MenuPage", Host.scene);
	}

	[Fact]
	public void level_complete_never_lowers_progress_and_unlocks_each_gun_tier () {
		boot ();
		PlayerPrefs.SetInt ("TotalUnlockedMissions", 40);
		PlayerPrefs.SetInt ("currentlevel", 9);
		open ("LevelCompletPage");
		Assert.Equal (40, PlayerPrefs.GetInt ("TotalUnlockedMissions"));
		foreach (var (mission, tier) in new[] { (29, 2), (34, 3), (39, 4), (44, 5) }) {
			PlayerPrefs.SetInt ("currentlevel", mission);
			open ("LevelCompletPage");
			Assert.Equal (tier, PlayerPrefs.GetInt ("unlockdGuns"));
		}
		PlayerPrefs.SetInt ("currentlevel", 29);
		open ("LevelCompletPage");
		Assert.Equal (5, PlayerPrefs.GetInt ("unlockdGuns"));
	}

	[Fact]
	public void level_failed_shows_an_ad_and_retries_the_failed_mission () {
		boot ();
		PlayerPrefs.SetInt ("currentlevel", 14);
		open ("LevelFailPage");
		printed ();
		Host.wait (2.4f);
		Assert.Contains ("Unity Ads: video ad shown", printed ());
		click ("moregames");
		Assert.Contains (moreGames, printed ());
		click ("Retrybtn");
		Host.wait (2);
		Assert.Equal ("level2", Host.scene);
		open ("LevelFailPage");
		click ("homebtn");
		Assert.Equal ("MenuPage", Host.scene);
	}
}
