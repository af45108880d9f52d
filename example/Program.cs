// The example: does Unity's part for the game's scripts on the stand-in engine. It builds each
// scene's objects as the scene would, starts with "Boot" and takes typed commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Each builder runs inside Host.frame, once the previous scene's objects that were not kept
	/// are gone. AddComponent calls Awake at once, so a page's Awake sees none of the fields
	/// assigned after it. Start runs later in that same frame, after the builder has filled them
	/// in.
	/// </summary>
	public static void register () {
		Host.scenes["Boot"] = () => {
			var boot = new GameObject ("GameConfigs");
			boot.AddComponent<GameConfigs> ();
			boot.AddComponent<AndroidInApps> ();
		};
		Host.scenes["MenuPage"] = () => {
			var page = camera ().AddComponent<MenuPage> ();
			page._playBtn = button ("PlayBtn");
			page._settingBtn = button ("SettingBtn");
			page._storebtn = button ("StoreBtn");
			page._moregames = button ("MoregamesBtn");
		};
		Host.scenes["SettingPage"] = () => {
			var page = camera ().AddComponent<SettingPage> ();
			page._title = new GameObject ("title");
			page._logoBg = new GameObject ("logoBg");
			page._homebtn = button ("Homebtn");
			page._moregames = button ("Moregamesbtn");
			page._soundBtn = button ("soundbtn");
		};
		Host.scenes["Store"] = () => {
			var page = camera ().AddComponent<StorePage> ();
			page._storeBg = new GameObject ("storeBg");
			page._title = new GameObject ("title");
			page._homeBtn = button ("homebtn");
			page._moregames = new GameObject ("moregames");
			page._storebtns = new GameObject ("storebtns");
			// These four are parented to storebtns, so deactivating storebtns makes them inactive
			// in the hierarchy and Host.click no longer finds them.
			foreach (var name in new[] { "Buybtn1", "Buybtn2", "Buybtn3", "noadsbtn" })
				button (name).transform.parent = page._storebtns.transform;
			page._restore = button ("restore");
		};
		Host.scenes["Loading"] = () => new GameObject ("Loading").AddComponent<Loading> ();
		Host.scenes["MissionSelectPage1"] = () => {
			var page = camera ().AddComponent<MissionSelectPage1> ();
			page._title = new GameObject ("title");
			page._homeBtn = button ("homebtn");
			page._moregamesBtn = button ("moregames");
			page.leftBtn = button ("LeftBtn");
			page.rightbtn = button ("RightBtn");
			page.levelgGroup = new GameObject ("levelgGroup");
			page.AllLevels = new GameObject[50];
			// Level i's button sits under lock i, which sits under levelgGroup, so deactivating
			// lock i also hides level i. AllLevels is zero-based: level1 is at [0] and level50 at
			// [49].
			for (int i = 1; i <= 50; i++) {
				var locked = button ("lock" + i);
				locked.AddComponent<SpriteRenderer> ();
				locked.transform.parent = page.levelgGroup.transform;
				page.AllLevels[i - 1] = button ("level" + i);
				page.AllLevels[i - 1].transform.parent = locked.transform;
			}
		};
		// Only level1 to level12 exist as scenes, so loading level13 or above only logs that it is
		// not in the build. Every one of them builds the same 18 enemies, and the lambda never
		// reads i, so sharing the loop variable does no harm.
		for (int i = 1; i <= 12; i++)
			Host.scenes["level" + i] = () => {
				var data = new GameObject ("EnemiesData").AddComponent<EnemiesData> ();
				data.Enemies = Enumerable.Range (1, 18).Select (n => new GameObject ("enemy" + n)).ToArray ();
			};
		Host.scenes["LevelCompletPage"] = () => {
			var page = camera ().AddComponent<LevelCompletPage> ();
			page.guiStyle = new GUIStyle ();
			page._LCBg = new GameObject ("LCBg");
			page._title = new GameObject ("title");
			page._nextBtn = button ("nextbtn");
			page._homeBtn = button ("homeBtn");
			page._moregames = button ("moregames");
			page._shareBtn = button ("sharebtn");
		};
		Host.scenes["LevelFailPage"] = () => {
			var page = camera ().AddComponent<LevelFailPage> ();
			page._LFBg = new GameObject ("LFBg");
			page._title = new GameObject ("title");
			page._retryBtn = button ("Retrybtn");
			page._homeBtn = button ("homebtn");
			page._moregames = button ("moregames");
		};
		// The upgrade screen's script is not in this source.
		Host.scenes["UpgradePage"] = () => { };
	}

	/// <summary>
	/// Tagged MainCamera and given a Camera component so Camera.main finds it; each page script is
	/// attached to this object.
	/// </summary>
	static GameObject camera () {
		var main = new GameObject ("Main Camera");
		main.tag = "MainCamera";
		main.AddComponent<Camera> ();
		return main;
	}

	/// <summary>
	/// The BoxCollider is what lets Host.click and Physics.Raycast reach the object; objects made
	/// as a bare GameObject, such as title, cannot be clicked.
	/// </summary>
	static GameObject button (string name) {
		var clickable = new GameObject (name);
		clickable.AddComponent<BoxCollider> ();
		return clickable;
	}
}

class Program {
	static void Main () {
		Console.WriteLine ("commands: click NAME, wait SECONDS, open SCENE, prefs, show");
		// Scenes must be registered first: Host.load with an unknown name only logs, and its frame
		// then builds nothing.
		Scenes.register ();
		Host.load ("Boot");
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// Splitting into at most two parts keeps the name's spaces: "click Main Camera" gives
			// the command click and the name Main Camera.
			var words = line.Split (new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			string command = words.Length > 0 ? words[0] : "", name = words.Length > 1 ? words[1].Trim () : "";
			// The invariant culture makes "0.5" parse on any locale, and a wait whose number does
			// not parse falls to the unknown-command branch. For example, wait 1 runs 50 frames of
			// 20 ms.
			float seconds;
			if (command == "click") {
				if (!Host.click (name)) Console.WriteLine ("nothing active answers to " + name);
			} else if (command == "wait" && float.TryParse (name, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				Host.wait (seconds);
			} else if (command == "open") {
				// An unknown scene name only logs, but the frame still runs.
				Host.load (name);
			} else if (command == "prefs") {
				foreach (var pref in Host.prefs) Console.WriteLine (pref.Key + " = " + pref.Value);
			} else if (command == "show") {
				// now counts milliseconds: after the Boot frame plus wait 1, that is 51 frames,
				// shown as 1.02 s.
				Console.WriteLine ("scene " + Host.scene + ", time " + Host.now / 1000f + " s");
				foreach (var o in Host.objects.Where (o => o.activeInHierarchy)) Console.WriteLine ("  " + o.name + " " + o.transform.position);
				// Labels are cleared in each frame before OnGUI, so these are the ones drawn in
				// the last frame.
				foreach (var label in Host.labels) Console.WriteLine ("  " + label);
			} else if (command != "") {
				Console.WriteLine ("unknown command: " + line);
			}
		}
	}
}
