/*
 * Tests for the settings screen scripts: the aspect buttons, the camera scripts that crop to the
 * saved aspect, the texture quality buttons, the quit and scene buttons, and the pref wipe. The
 * aspect is stored as two floats, aspectFloat1 over aspectFloat2. Each camera script is checked
 * against the viewport rect that ratio gives on the host screen.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : Scene
{
	[Fact]
	public void AspectTapStoresTheRatioRecropsAndGreensItsLabel()
	{
		// Saved as 16:9, so at the start the 16:9 label, nug2, is green.
		PlayerPrefs.SetFloat("aspectFloat1", 16f);
		PlayerPrefs.SetFloat("aspectFloat2", 9f);
		cameraCrop crop = Add<cameraCrop>("MainCamera", "cam");
		Camera cam = crop.gameObject.AddComponent<Camera>();
		aspectSelect four = Wire(Add<aspectSelect>("aspectButton"));
		four.aspectScr = crop;
		four.four = true;
		Host.Frame(0.02f);
		Assert.Equal(Color.green, four.nug2.color);
		// Tapping the 4:3 button stores 4 and 3, recrops to a width of (4/3)/(16/9) = 0.75 and
		// moves the green to nug1.
		Host.Tap(four.gameObject);
		Assert.Equal(4f, PlayerPrefs.GetFloat("aspectFloat1"));
		Assert.Equal(3f, PlayerPrefs.GetFloat("aspectFloat2"));
		Assert.Equal(0.75f, cam.rect.width, 4);
		Assert.Equal(Color.green, four.nug1.color);
		Assert.Equal(Color.white, four.nug2.color);
		Assert.Equal(Color.white, four.nug3.color);
	}

	// 1920x1080 is 16:9: 4:3 is pillarboxed, 18.5:9 letterboxed, 16:9 and unset prefs fill the screen.
	[Fact]
	public void CropsLetterboxOrPillarboxToTheSavedAspect()
	{
		// Worked rects: 4:3 gives a width of (4/3)/(16/9) = 0.75, centred at x = (1 − 0.75)/2 =
		// 0.125. 18.5:9 gives a height of 16/18.5 = 0.8649, centred at y = 0.0676.
		foreach (var (w, h, rect) in new[] { (4f, 3f, new Rect(0.125f, 0, 0.75f, 1)), (18.5f, 9f, new Rect(0, 0.0676f, 1, 0.8649f)), (16f, 9f, new Rect(0, 0, 1, 1)), (0f, 0f, new Rect(0, 0, 1, 1)) })
		{
			// Each case starts from cleared prefs, so the last case has no aspect saved at all.
			Host.Clear();
			if (w > 0) PlayerPrefs.SetFloat("aspectFloat1", w);
			if (h > 0) PlayerPrefs.SetFloat("aspectFloat2", h);
			// All three camera scripts must produce the same rect.
			Camera[] cams = { Add<cameraCrop>().gameObject.AddComponent<Camera>(), Add<aspectRatio2>().gameObject.AddComponent<Camera>(), Wire(Add<aspectRatio>()).gameObject.AddComponent<Camera>() };
			Host.Frame(0.02f);
			foreach (Camera c in cams)
			{
				Assert.Equal(rect.x, c.rect.x, 3);
				Assert.Equal(rect.y, c.rect.y, 3);
				Assert.Equal(rect.width, c.rect.width, 3);
				Assert.Equal(rect.height, c.rect.height, 3);
			}
		}
	}

	[Fact]
	public void AspectRatio2FallsBackTo16By9AndTheLabelsAndPlacerFollowTheSavedAspect()
	{
		// A zero first value falls back to 16, which fills the screen.
		PlayerPrefs.SetFloat("aspectFloat1", 0f);
		aspectRatio2 fallback = Add<aspectRatio2>();
		Camera cam = fallback.gameObject.AddComponent<Camera>();
		Host.Frame(0.02f);
		Assert.Equal(16f, fallback.firstVal);
		Assert.Equal(new Rect(0, 0, 1, 1), cam.rect);
		// The placer moves its object to the 16:9 or 18.5:9 mark and leaves it at the origin for
		// 4:3; only the saved aspect's label turns green.
		foreach (var (aspect, moved) in new[] { (16f, "aspect16"), (18.5f, "aspect18"), (4f, null) })
		{
			Host.Clear();
			PlayerPrefs.SetFloat("aspectFloat1", aspect);
			PlayerPrefs.SetFloat("aspectFloat2", aspect == 4f ? 3f : 9f);
			aspectObjectPlacer placer = Wire(Add<aspectObjectPlacer>());
			placer.aspect16.position = new Vector3(1, 0, 0);
			placer.aspect18.position = new Vector3(2, 0, 0);
			aspectRatio labels = Wire(Add<aspectRatio>());
			labels.gameObject.AddComponent<Camera>();
			Host.Frame(0.02f);
			Assert.Equal(moved == null ? Vector3.zero : GameObject.Find(moved).transform.position, placer.obj.position);
			Assert.Equal(aspect == 4f, labels.fourText.color == Color.green);
			Assert.Equal(aspect == 16f, labels.sixteenText.color == Color.green);
			Assert.Equal(aspect == 18.5f, labels.eighteenText.color == Color.green);
		}
	}

	[Fact]
	public void TextureQualityTapSetsPrefLimitAndLabels()
	{
		textureQualitySelect[] buttons = { Wire(Add<textureQualitySelect>("textureQuality")), Wire(Add<textureQualitySelect>("textureQuality")), Wire(Add<textureQualitySelect>("textureQuality")) };
		buttons[0].low = buttons[1].medium = buttons[2].high = true;
		// Set before the first frame and still black after it, so Start does not recolour the
		// labels.
		buttons[0].nug1.color = Color.black;
		Host.Frame(0.02f);
		Assert.Equal(Color.black, buttons[0].nug1.color);
		// Low, medium and high store 1, 2 and 3 and set masterTextureLimit, the number of mip
		// levels Unity drops, to 3, 1 and 0. Only the tapped button's matching label turns green.
		int[] limits = { 3, 1, 0 };
		for (int i = 0; i < 3; i++)
		{
			Host.Tap(buttons[i].gameObject);
			Assert.Equal(i + 1, PlayerPrefs.GetInt("texQuality"));
			Assert.Equal(limits[i], QualitySettings.masterTextureLimit);
			TextMesh[] labels = { buttons[i].nug1, buttons[i].nug2, buttons[i].nug3 };
			for (int j = 0; j < 3; j++) Assert.Equal(i == j ? Color.green : Color.white, labels[j].color);
		}
	}

	[Fact]
	public void EscapeAndQuitButtonsAskToQuitAndTheAirportButtonGoesBack()
	{
		Add<airportQuit>();
		GameObject other = Obj("other");
		other.AddComponent<exitGame>();
		other.AddComponent<quitApp>();
		other.AddComponent<goToAirportScene>();
		Host.Frame(0.02f);
		// The object is tagged other, so none of its three scripts acts on this tap.
		Host.Tap(other);
		Host.Frame(0.02f);
		Assert.False(Host.quitAsked);
		Assert.Empty(Host.levelsAsked);
		// airportQuit asks to quit on Escape.
		Host.Key(KeyCode.Escape);
		Host.Frame(0.02f);
		Assert.True(Host.quitAsked);
		// Retagged exitButton or quitApp, the same object's tap asks to quit.
		foreach (string tag in new[] { "exitButton", "quitApp" })
		{
			Host.quitAsked = false;
			other.tag = tag;
			Host.Tap(other);
			Assert.True(Host.quitAsked);
		}
		Host.Tap(Add<goToAirportScene>("airportButton").gameObject);
		Assert.Equal(new[] { "airport" }, Host.levelsAsked);
	}

	[Fact]
	public void PrefKillClearsEveryPref()
	{
		PlayerPrefs.SetInt("flights", 3);
		PlayerPrefs.SetString("planeType", "smallPlane");
		// prefKill wipes every pref by the end of the first frame.
		Add<prefKill>();
		Host.Frame(0.02f);
		Assert.Empty(Host.prefs);
	}
}
