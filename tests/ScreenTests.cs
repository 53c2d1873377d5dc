/*
 * Checks the screen scripts: scene buttons, mode locks, the help panel, the slide-in positions on
 * the title and modes screens, which mode map stays active, and the tutorial panel. Click builds a
 * fresh OnButtonClick object under the button's name and sends OnMouseDown, so these tests rely on
 * OnButtonClick acting by object name. Wake fills each GameObject field with an object named after
 * the field, which Named then finds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : Host
{
	static void Click (string name) => new GameObject (name, typeof (OnButtonClick)).SendMessage ("OnMouseDown");

	[Fact]
	public void ButtonsLoadTheirScenes ()
	{
		FirstScene ();
		// menu-btn asks for "menu" in lower case, while Program's scene keys are looked up
		// case-insensitively.
		foreach (var (button, scene) in new[] { ("PlayButton", "map"), ("PlayBtn_Menu", "Modes"), ("menu-btn", "menu") }) {
			Click (button);
			Assert.Equal (scene, Application.levelToLoad);
		}
		// Expects a single interstitial across start-up and the three clicks.
		Assert.Equal (1, Lines ("[AdMob] interstitial shown"));
	}

	[Fact]
	public void LockedModesStayUntilUnlocked ()
	{
		// With unlockmodes unset (0), Mode2 is open but Mode3 is locked: modeselection stays 2 and
		// no scene is asked for.
		Click ("Mode2");
		Assert.Equal ((2, "map"), (PlayerPrefs.GetInt ("modeselection"), Application.levelToLoad));
		// Reset so that the Mode3 check sees no leftover request.
		Application.levelToLoad = null;
		Click ("Mode3");
		Assert.Equal ((2, (string)null), (PlayerPrefs.GetInt ("modeselection"), Application.levelToLoad));
		PlayerPrefs.SetInt ("unlockmodes", 4);
		// unlockmodes 4 opens Mode6 too.
		Click ("Mode6");
		Assert.Equal ((6, "map"), (PlayerPrefs.GetInt ("modeselection"), Application.levelToLoad));
	}

	[Fact]
	public void HelpPanelIsHiddenAtStartAndFollowsItsButtons ()
	{
		var panel = Wake ("HelpPanel", typeof (help));
		Assert.False (panel.activeSelf);
		Click ("Help_btn");
		Assert.True (panel.activeSelf);
		Click ("HelpClose");
		Assert.False (panel.activeSelf);
	}

	[Fact]
	public void ModesScreenSlidesInAndShowsLocksUntilUnlocked ()
	{
		FirstScene ();
		Wake ("ModeLocksCheck", typeof (ModeLocksCheck));
		// Objects are named after ModeLocksCheck's fields (HelpBt, mode5, lock3), not after the
		// scene's buttons (Help_btn, Mode5).
		Assert.Equal ((3.96f, 3.95f, -1.22f, 1.2f), (Named ("HelpBt").transform.position.y, Named ("titelmode").transform.position.y,
			Named ("mode5").transform.position.x, Named ("mode6").transform.position.x));
		// With nothing unlocked, lock3 stays visible and is placed under mode5, at x -1.22.
		Assert.Equal ((true, -1.22f, 1.3f), (Named ("lock3").activeSelf, Named ("lock3").transform.position.x, Named ("lock4").transform.position.x));
		Assert.Equal (1, Lines ("[AdMob] interstitial shown"));

		PlayerPrefs.SetInt ("unlockmodes", 4);
		// A second Wake makes new field objects; Named takes the last object of a name, so lock1
		// here is the new one.
		Wake ("ModeLocksCheck", typeof (ModeLocksCheck));
		Assert.False (Named ("lock1").activeSelf);
	}

	[Fact]
	public void OnlyTheSelectedModesMapStaysActive ()
	{
		PlayerPrefs.SetInt ("modeselection", 3);
		var maps = new[] { typeof (Mode1Active), typeof (Mode2Active), typeof (Mode3Active), typeof (Mode4Active), typeof (Mode5Active), typeof (Mode6Active) }
			.Select (script => Wake (script.Name, script)).ToArray ();
		// modeselection 3 leaves only Mode3Active's object active.
		Assert.Equal (new[] { false, false, true, false, false, false }, maps.Select (m => m.activeSelf));
	}

	[Fact]
	public void TitleSlidesToItsPlaces ()
	{
		Wake ("Title", typeof (MyiTween));
		Assert.Equal ((3f, -0.52f, 0.23f, 1.19f, -4.22f), (Named ("bubble").transform.position.y, Named ("bubbles").transform.position.y,
			Named ("bubbletitel").transform.position.x, Named ("shootertitel").transform.position.x, Named ("playbtn").transform.position.y));
	}

	static GameObject Tutorial (int level)
	{
		Wake ("mainscript", typeof (mainscript)).GetComponent<mainscript> ().currentLevel = level;
		Wake ("GamePlay", typeof (GamePlay)).GetComponent<GamePlay> ().GameStatus = GameState.Tutorial;
		var panel = new GameObject ("Tutorial", typeof (Tutorial), typeof (Text), typeof (Image));
		var tutorial = panel.GetComponent<Tutorial> ();
		(tutorial.label, tutorial.picture) = (panel.GetComponent<Text> (), panel.GetComponent<Image> ());
		tutorial.labels = Enumerable.Range (1, 13).Select (i => "tip " + i).ToArray ();
		// Sprites carry the label's name, so the text and the sprite name compare with the same
		// tip.
		tutorial.pictures = tutorial.labels.Select (l => new Sprite { name = l }).ToArray ();
		// Only Start is sent; mainscript and GamePlay are woken first, so their Instance fields
		// are set.
		panel.SendMessage ("Start");
		return panel;
	}

	[Theory]
	[InlineData (3, "tip 3")]
	[InlineData (26, "tip 12")]
	public void TutorialShowsTheLevelsLabelAndPicture (int level, string tip)
	{
		var panel = Tutorial (level);
		Assert.Equal ((tip, tip, GameState.Tutorial), (panel.GetComponent<Text> ().text, panel.GetComponent<Image> ().sprite.name, GamePlay.Instance.GameStatus));
	}

	[Fact]
	public void TutorialOutsideItsLevelsStartsPlaying ()
	{
		// Level 9 has no tip: status turns to Playing and the panel hides.
		var panel = Tutorial (9);
		Assert.Equal ((GameState.Playing, false), (GamePlay.Instance.GameStatus, panel.activeSelf));
	}
}
