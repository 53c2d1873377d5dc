/*
 * Checks purchases against GoogleIAB's paid and owned sets: unpaid buys fail, paid ones are
 * granted, owned items are granted again at start with coins consumed, and restore gives back what
 * is owned. Each test fills paid or owned from Host's fresh state, then reads PlayerPrefs,
 * InitScript.Instance and Application.levelToLoad.
 */
using InitScriptName;
using Prime31;
using UnityEngine;
using Xunit;

public class PurchaseTests : Host
{
	[Fact]
	public void UnpaidPurchasesFailAndAskTheInventoryAgain ()
	{
		var config = FirstScene ();
		config.buycoins ();
		config.buynoads ();
		config.buylevels ();
		foreach (var sku in new[] { Coins, NoAds, Unlock })
			Assert.Equal (1, Lines ("purchase of " + sku + ": not paid"));
		// Expects four inventory queries in all, across start-up and the three failed purchases.
		Assert.Equal (4, Lines ("inventory asked"));
		// Nothing is granted and no scene is asked for.
		Assert.Equal (("false", 0, 0, null), (PlayerPrefs.GetString ("noadsbuy"), PlayerPrefs.GetInt ("unlockmodes"), PlayerPrefs.GetInt ("Gems"), Application.levelToLoad));
	}

	[Fact]
	public void PaidPurchasesAreGranted ()
	{
		// The 50 preset gems show the coin grant as an addition: 50 + 1000 = 1050.
		PlayerPrefs.SetInt ("Gems", 50);
		var config = FirstScene ();
		GoogleIAB.paid.UnionWith (new[] { Coins, NoAds, Unlock });
		config.buynoads ();
		Assert.Equal (("true", "map"), (PlayerPrefs.GetString ("noadsbuy"), Application.levelToLoad));
		// Reset between purchases, so each assertion sees only the scene request made by that
		// purchase.
		Application.levelToLoad = null;
		config.buylevels ();
		Assert.Equal ((4, "true", "map"), (PlayerPrefs.GetInt ("unlockmodes"), PlayerPrefs.GetString ("unlocklevels"), Application.levelToLoad));
		Application.levelToLoad = null;
		config.buycoins ();
		Assert.Equal ((1050, 1050, "map"), (PlayerPrefs.GetInt ("Gems"), InitScript.Instance.Gems, Application.levelToLoad));
		// Coins are consumable: once granted, they are removed from owned again.
		Assert.DoesNotContain (Coins, GoogleIAB.owned);
	}

	[Fact]
	public void OwnedItemsAreGrantedAgainAtStartAndCoinsConsumed ()
	{
		// Owned before the first scene wakes, so the start-up inventory query reports them.
		GoogleIAB.owned.UnionWith (new[] { Coins, NoAds, Unlock });
		FirstScene ();
		Assert.Equal (("true", 4, "true", 1000), (PlayerPrefs.GetString ("noadsbuy"), PlayerPrefs.GetInt ("unlockmodes"), PlayerPrefs.GetString ("unlocklevels"), PlayerPrefs.GetInt ("Gems")));
		// Only the coins are consumed; NoAds and Unlock stay owned.
		Assert.Equal (new[] { NoAds, Unlock }, GoogleIAB.owned);
	}

	[Fact]
	public void StoreManagerConsumesEachPurchaseThenGrantsItByItsPlace ()
	{
		GoogleIAB.owned.Add (NoAds);
		// Built by hand rather than with Wake, so that allSkus is set before Awake and Start are
		// sent.
		var store = new GameObject ("GameConfig", typeof (GameConfig), typeof (InitScript), typeof (OBMENOInApps), typeof (OBMENOInAppManager));
		store.GetComponent<OBMENOInApps> ().allSkus = new[] { Coins, NoAds, Unlock };
		store.SendMessage ("Awake");
		store.SendMessage ("Start");
		// storeProducts expects one entry per sku, three here.
		Assert.Equal (("true", 3), (PlayerPrefs.GetString ("noadsbuy"), OBMENOInAppManager.storeProducts.Count));

		GoogleIAB.paid.UnionWith (new[] { Coins, Unlock });
		store.GetComponent<GameConfig> ().buycoins ();
		store.GetComponent<GameConfig> ().buylevels ();
		Assert.Equal ((1000, 1000, 4), (PlayerPrefs.GetInt ("Gems"), InitScript.Instance.Gems, PlayerPrefs.GetInt ("unlockmodes")));
		// owned ends empty: NoAds, owned from the start, was consumed as well as the two new
		// purchases.
		Assert.Empty (GoogleIAB.owned);
	}

	[Fact]
	public void RestoreGivesBackOwnedPurchases ()
	{
		var config = FirstScene ();
		config.restore ();
		Assert.Equal (("false", 0), (PlayerPrefs.GetString ("noadsbuy"), PlayerPrefs.GetInt ("unlockmodes")));

		GoogleIAB.owned.Add (NoAds);
		config.restore ();
		Assert.Equal ("true", PlayerPrefs.GetString ("noadsbuy"));
	}
}
