/// <summary>
/// The PlayerPrefs key names, kept in one place so every script uses the same spelling.
/// </summary>
public class GameEnums {
	public static string TotalUnlockedMissions = "TotalUnlockedMissions";
	public static string unlockdGuns = "unlockdGuns";
	public static string playerHealth = "playerHealth";
	public static string NoAdsDone = "NoAdsDone";
}
