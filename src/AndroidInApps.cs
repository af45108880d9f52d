/*
 * Handles Google Play in-app billing through the Prime31 GoogleIAB plugin and turns owned or newly
 * bought products into PlayerPrefs values that other game code reads. Start stores the instance,
 * initializes billing, subscribes the handlers and queries the inventory of four product IDs. A
 * successful purchase and each purchase in a successful inventory query set the same keys, so
 * restored and new purchases end in the same state, while a failed purchase triggers another
 * inventory query.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class AndroidInApps : MonoBehaviour
{
	public static AndroidInApps obj;
	// Use this for initialization

	void Start()
	{
		obj = this;
		checkLocks();
		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";      
		     GoogleIAB.init( key );
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
				
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent      += queryInventoryFailedEvent;
		
		var skus = new string[]
		{
						"com.seldevia.beachsniper.noads","com.seldevia.beachsniper.unlockguns","com.seldevia.beachsniper.unlocklevels","com.seldevia.beachsniper.unlockall"
		};
		GoogleIAB.queryInventory( skus );
		checkLocks ();
	}

	void purchaseSucceededEvent (GooglePurchase purchase)
	{
	
		// Values are written as absolute amounts, not increments: unlockguns sets 5 guns and
		// unlocklevels sets 12 missions, so a repeated purchase or restore leaves the same state,
		// and unlockall writes both.
		if (purchase.productId == "com.seldevia.beachsniper.noads") {
			PlayerPrefs.SetInt ("NoAdsDone", 1);
		}
		if (purchase.productId == "com.seldevia.beachsniper.unlockguns") {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 5);
		}
		if (purchase.productId == "com.seldevia.beachsniper.unlocklevels") {
			PlayerPrefs.SetInt (GameEnums.TotalUnlockedMissions, 12);
		}
		if (purchase.productId == "com.seldevia.beachsniper.unlockall") {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 5);
			PlayerPrefs.SetInt (GameEnums.TotalUnlockedMissions, 12);
		}
	}

	void purchaseFailedEvent (string error,int errorcode)
	{
		var skus = new string[]
		{
			"com.seldevia.beachsniper.noads","com.seldevia.beachsniper.unlockguns","com.seldevia.beachsniper.unlocklevels","com.seldevia.beachsniper.unlockall"
		};
		// A failed purchase still re-reads the inventory, so anything the store lists as owned is
		// granted through queryInventorySucceededEvent.
		GoogleIAB.queryInventory( skus );
	}
		
	void queryInventoryFailedEvent( string error )
	{
			}

	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
	
		// Same mapping as purchaseSucceededEvent, so changing one product's grant means keeping
		// both places in step.
		foreach (GooglePurchase pac in purchases)
		{
			if (pac.productId == "com.seldevia.beachsniper.noads") {
				PlayerPrefs.SetInt ("NoAdsDone", 1);
			}
		if (pac.productId == "com.seldevia.beachsniper.unlockguns") {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 5);
		}
		if (pac.productId == "com.seldevia.beachsniper.unlocklevels") {
			PlayerPrefs.SetInt (GameEnums.TotalUnlockedMissions, 12);
		}
		if (pac.productId == "com.seldevia.beachsniper.unlockall") {
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 5);
			PlayerPrefs.SetInt (GameEnums.TotalUnlockedMissions, 12);
		}
	}
	}
	void checkLocks()
	{
	
	
	}

}
