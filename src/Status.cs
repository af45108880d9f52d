using UnityEngine;

/// <summary>
/// The level's scores, set by its gameplay, and the mission being played.
/// </summary>
public class Status {
	public static int pointsScore;
	public static int bonus;
	public static int headShotsScore;

	/// <summary>
	/// The mission picker saves the mission as the PlayerPrefs int "currentlevel"; this is that value.
	/// </summary>
	public static int currentlevel {
		get { return PlayerPrefs.GetInt ("currentlevel"); }
		set { PlayerPrefs.SetInt ("currentlevel", value); }
	}
}
