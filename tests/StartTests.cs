using UnityEngine;
using Xunit;

public class StartTests : Host
{
	[Fact]
	public void FirstStartSetsDefaultsOnceAndLoadsMenuAfterTwoSeconds ()
	{
		var config = FirstScene ();
		Assert.True (config.gameObject.keptOnLoad);
		Assert.Equal ((5, 0, "false", "false", "true"), (PlayerPrefs.GetInt ("Lifes"), PlayerPrefs.GetInt ("unlockmodes"),
			PlayerPrefs.GetString ("unlocklevels"), PlayerPrefs.GetString ("noadsbuy"), PlayerPrefs.GetString ("isFirsttime")));
		Time.Advance (1.5f);
		Assert.Null (Application.levelToLoad);
		Time.Advance (1);
		Assert.Equal ("Menu", Application.levelToLoad);
		Assert.Equal (1, Lines ("[Unity Ads] ad shown"));

		PlayerPrefs.SetInt ("Lifes", 2);
		PlayerPrefs.SetString ("noadsbuy", "true");
		FirstScene ();
		Assert.Equal ((2, "true"), (PlayerPrefs.GetInt ("Lifes"), PlayerPrefs.GetString ("noadsbuy")));
	}
}
