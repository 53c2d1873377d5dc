using InitScriptName;
using Prime31;
using UnityEngine;
using Xunit;

public class PurchaseTests : Host
{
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
