/*
 * Checks the sample scripts: SoundParticle's Stop and Hit each play one SoundBase clip, the tween
 * samples move and rotate their objects, SampleInfo opens its link only when that button is
 * pressed, and map reads its header attributes with XmlSerializer.
 */
using System.IO;
using System.Xml.Serialization;
using UnityEngine;
using Xunit;

public class SampleTests : Host
{
	[Fact]
	public void SoundEventsPlayTheirClips ()
	{
		var sound = Wake ("SoundBase", typeof (SoundBase), typeof (AudioSource)).GetComponent<SoundBase> ();
		// Clips are set after Wake and are only used once Stop and Hit are sent.
		sound.swish = new[] { new AudioClip { name = "swish" } };
		sound.hit = new AudioClip { name = "hit" };
		var particle = Wake ("SoundParticle", typeof (SoundParticle));
		particle.SendMessage ("Stop");
		particle.SendMessage ("Hit");
		Assert.Equal ((1, 1), (Lines ("[audio] plays swish"), Lines ("[audio] plays hit")));
	}

	[Fact]
	public void TweenSamplesMoveRotateAndLink ()
	{
		// Read right after Wake, since tweens take their end value at once; 90 degrees is a
		// quarter turn times 360.
		Assert.Equal (2f, Wake ("MoveSample", typeof (MoveSample)).transform.position.x);
		Assert.Equal (90f, Wake ("RotateSample", typeof (RotateSample)).transform.eulerAngles.x);
		var info = Wake ("SampleInfo", typeof (SampleInfo));
		info.SendMessage ("OnGUI");
		Assert.Equal (0, Lines ("[browser]"));
		// Setting pressed to the link text makes GUILayout.Button return true for it during the
		// next OnGUI.
		GUILayout.pressed = "http://itween.pixelplacement.com";
		info.SendMessage ("OnGUI");
		GUILayout.pressed = null;
		// The label is logged on both OnGUI passes, but the browser opens only on the pressed one.
		Assert.Equal ((2, 1), (Lines ("[gui] iTween can spin"), Lines ("[browser] opens http://itween.pixelplacement.com")));
	}

	[Fact]
	public void MapHeaderIsReadFromItsElement ()
	{
		var header = "<map version=\"1.0\" orientation=\"orthogonal\" width=\"11\" height=\"20\" tilewidth=\"64\" tileheight=\"32\"/>";
		var m = (map)new XmlSerializer (typeof (map)).Deserialize (new StringReader (header));
		// Attributes are kept as strings: width comes back as "11", not 11.
		Assert.Equal (("1.0", "orthogonal", "11", "20", "64", "32"), (m.version, m.orientation, m.width, m.height, m.tilewidth, m.tileheight));
	}
}
