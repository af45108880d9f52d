/*
 * Declares a static key string and a static int array, with no behaviour.
 */
using UnityEngine;
 
 public  class LevelsCheckUnlock : MonoBehaviour {
	 public static string levelsUnlocked = "LevelsUnlocked";
		
		public static int[] unlocksLevels ;	
}
