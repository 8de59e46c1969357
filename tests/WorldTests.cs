/*
 * Tests for the flight scene's scripts: coordinate jumps and their logbook, saved-flight slots,
 * landmark rings, and the map toggles for water, time of day, buildings, themes, roads, layers and
 * radio. Also covered are the stats panels and the tutorial. Scripts are built with Add, Wire and
 * Share, and several tests need only the prefs. Many toggles share one pattern: the first tap
 * starts a change that takes about a second, and a tap during that change is ignored. The tests
 * check the tag the toggle ends on and the materials, objects and prefs it left.
 */
using UnityEngine;
using Xunit;

public class WorldTests : Scene
{
	// A stored jump target is where the reloaded map starts, and so what the HUD shows.
	[Fact]
	public void ReloadedSceneStandsAtTheJumpTarget()
	{
		// The map is given Chicago as its start, yet the HUD shows the stored jump point, so the
		// stored pref decides where the scene stands.
		PlayerPrefs.SetFloat("jumpLat", 40.68f);
		PlayerPrefs.SetFloat("jumpLong", -74.045f);
		Wrld.WrldMap map = Add<Wrld.WrldMap>(name: "map");
		map.startLatitude = 41.8781;
		map.startLongitude = -87.6298;
		coordJump jump = Add<coordJump>();
		jump.wrldScr = map;
		Wire(jump);
		// Disabled, so no new jump runs and only the start from the stored pref is checked.
		jump.enabled = false;
		planeInfo info = Wire(Add<planeInfo>());
		Host.Frame(0.02f);
		Assert.Equal("40.68°", info.latitudeText.text);
		Assert.Equal("-74.045°", info.longitudeText.text);
	}

	[Fact]
	public void WaterOnFlowsTheRiverOverTheRiverTilesAndOffGivesTheLandBack()
	{
		changeWater water = Wire(Add<changeWater>("waterOff"));
		water.ToD.tag = "ToD_1600";
		Transform terrain = new GameObject("Terrain").transform;
		// Tiles named 253 to 255 must be watered; the tile named 100 must keep its material.
		string[] tiles = { "terrain_253_1", "terrain_254_1", "terrain_255_1", "terrain_100_1" };
		foreach (string tile in tiles)
		{
			new GameObject(tile).AddComponent<MeshRenderer>().transform.parent = terrain;
			// Every tile starts on heavyM, so a tile still on heavyM afterwards was not watered.
			terrain.FindChild(tile).GetComponent<Renderer>().material = water.heavyM;
		}
		water.riverScr = Add<RiverRefraction>(name: "river");
		water.riverScr.flowspeed = 1;
		water.riverScr.enabled = false;
		Host.Frame(0.02f);
		Host.Tap(water.gameObject);
		// The tag switches within 0.2 s of the tap.
		Host.Run(0.2f);
		Assert.Equal("waterOn", water.tag);
		// The world streams its terrain in after the tap; the next pass waters it.
		terrain.parent = water.wrldGO;
		// The terrain was parented under the world only after the tap, so watering it here shows
		// the water is reapplied later, not just once at the tap.
		Host.Run(4.1f);
		Assert.Same(water.waterM, terrain.GetChild(0).GetComponent<Renderer>().material);
		Assert.Same(water.waterM, terrain.GetChild(2).GetComponent<Renderer>().material);
		Assert.Same(water.heavyM, terrain.GetChild(3).GetComponent<Renderer>().material);
		Assert.True(water.riverScr.enabled);
		Assert.True(water.blueIcon.activeSelf);
		Assert.Equal("waterOn", water.tag);
		Vector2 flow = water.waterM.GetTextureOffset("_WaveMap");
		// One 0.02 s frame moves the wave map 0.01 along x at flowspeed 1.
		Host.Frame(0.02f);
		Assert.Equal(flow.x + 0.01f, water.waterM.GetTextureOffset("_WaveMap").x, 4);
		// Turning water off gives each river tile its land material by name: 253 light, 254 medium
		// and 255 heavy.
		Host.Tap(water.gameObject);
		Host.Run(0.2f);
		Assert.Same(water.lightM, terrain.GetChild(0).GetComponent<Renderer>().material);
		Assert.Same(water.mediumM, terrain.GetChild(1).GetComponent<Renderer>().material);
		Assert.Same(water.heavyM, terrain.GetChild(2).GetComponent<Renderer>().material);
		Assert.False(water.riverScr.enabled);
		Assert.Equal("waterOff", water.tag);
	}

	[Fact]
	public void RefractionRendersIntoATextureCutByQuality()
	{
		Camera cam = new GameObject("cam").AddComponent<Camera>();
		RiverRefraction river = cam.gameObject.AddComponent<RiverRefraction>();
		Material m = new Material();
		river.renderers = new Renderer[] { new GameObject("water").AddComponent<MeshRenderer>() };
		river.renderers[0].sharedMaterial = m;
		river.fallback = new Texture2D(1, 1);
		// Quality 2 halves the screen, giving the 960x540 texture checked below.
		river.refraction = true;
		river.quality = 2;
		Host.Frame(0.02f);
		// Two frames with nothing logged: the texture is made and handed to the water material as
		// _RefractTex.
		Host.Frame(0.02f);
		Assert.Empty(Host.log);
		Assert.Same(river.tex, m.GetTexture("_RefractTex"));
		Assert.Equal(960, river.tex.width);
		Assert.Equal(540, river.tex.height);
		// With refraction off the material gets the fallback texture instead.
		river.refraction = false;
		Host.Frame(0.02f);
		Assert.Same(river.fallback, m.GetTexture("_RefractTex"));
		// A null renderer makes the script disable itself.
		river.renderers = new Renderer[] { null };
		Host.Frame(0.02f);
		Assert.False(river.enabled);
	}

	// Types into the keyboard that the last tap opened, a frame at a time, and closes it.
	static void Type(string text, bool cancel = false)
	{
		// Two frames with the text set let the script read it before the keyboard reports done or
		// cancelled; the last frame lets the script act on that.
		Host.keyboard.text = text;
		Host.Frame(0.02f);
		Host.Frame(0.02f);
		if (cancel) Host.keyboard.wasCanceled = true; else Host.keyboard.done = true;
		Host.Frame(0.02f);
	}

	[Fact]
	public void TypedCoordinatesJumpThroughTheTwoTapButton()
	{
		Application.loadedLevel = 2;
		latEnter lat = Wire(Add<latEnter>("latEnter"));
		longEnter lon = Wire(Add<longEnter>("longEnter"));
		coordJump jump = Add<coordJump>();
		jump.latitudeText = lat.latEnterText;
		jump.longitudeText = lon.longEnterText;
		Wire(jump).enabled = false;
		coordJumpInitiate button = Add<coordJumpInitiate>("coordJumpInitiate");
		button.coordScr = jump;
		Wire(button).coords.SetActive(false);
		Host.Frame(0.02f);
		Host.Tap(lat.gameObject);
		// The entered latitude is shortened to 40.6892494.
		Type("40.6892494123");
		Assert.Equal("40.6892494", lat.latEnterText.text);
		Host.Tap(lon.gameObject);
		Type("-74.0445");
		// A second entry is cancelled, yet the label reads -74.0, and that is the value the jump
		// stores below.
		Host.Tap(lon.gameObject);
		Type("-74.0", cancel: true);
		Assert.Equal("-74.0", lon.longEnterText.text);
		// The first tap only opens the panel: coords shown, the mini view hidden, the button's
		// collider off, the icon green, the jump still disabled.
		Host.Tap(button.gameObject);
		Host.Run(0.15f);
		Assert.True(button.coords.activeSelf);
		Assert.False(button.mini.activeSelf || button.coll.enabled);
		Assert.Equal(Color.green, button.icon.color);
		Assert.False(jump.enabled);
		// The second tap stores the jump point and fills logbook slot 1 at once.
		Host.Tap(button.gameObject);
		Assert.Equal(40.6892494f, PlayerPrefs.GetFloat("jumpLat"));
		Assert.Equal(-74.0f, PlayerPrefs.GetFloat("logBookLong1"));
		// The level request and the slot's marker and count arrive between 0.45 and 0.55 s after
		// the second tap.
		Host.Run(0.45f);
		Assert.Empty(Host.levelsAsked);
		Host.Run(0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("logBookCoord1"));
		Assert.Equal(1, PlayerPrefs.GetInt("globalCoords"));
		Assert.Equal(new[] { "Chicago" }, Host.levelsAsked);
	}

	[Fact]
	public void JumpHistoryFillsInOrderThenShiftsAndBadFieldsStoreNothing()
	{
		// Slots 1 to 3 are in use, so this jump must take slot 4 and no further.
		for (int i = 1; i <= 3; i++) PlayerPrefs.SetInt("logBookCoord" + i, 1);
		PlayerPrefs.SetInt("globalCoords", 7);
		coordJump jump = Wire(Add<coordJump>());
		jump.enabled = false;
		jump.latitudeText.text = "10";
		jump.longitudeText.text = "20";
		Host.Frame(0.02f);
		// Enabling coordJump is what performs the jump with the texts above.
		jump.enabled = true;
		Host.Run(0.6f);
		Assert.Equal(10f, PlayerPrefs.GetFloat("logBookLat4"));
		Assert.False(PlayerPrefs.HasKey("logBookLat5"));
		Assert.True(PlayerPrefs.HasKey("logBookCoord4"));
		Assert.Equal(8, PlayerPrefs.GetInt("globalCoords"));
		// All ten slots full, slot i holding latitude i.
		for (int i = 1; i <= 10; i++)
		{
			PlayerPrefs.SetInt("logBookCoord" + i, 1);
			PlayerPrefs.SetFloat("logBookLat" + i, i);
		}
		jump.enabled = false;
		jump.latitudeText.text = "99";
		// With every slot used the history shifts by one: slot 1 gets the old slot 2's value, slot
		// 9 the old slot 10's, and the new 99 lands in slot 10.
		jump.enabled = true;
		Assert.Equal(2f, PlayerPrefs.GetFloat("logBookLat1"));
		Assert.Equal(10f, PlayerPrefs.GetFloat("logBookLat9"));
		Assert.Equal(99f, PlayerPrefs.GetFloat("logBookLat10"));
		Assert.Equal(8, PlayerPrefs.GetInt("globalCoords"));
		Assert.Equal(2, Host.levelsAsked.Count);
		// An empty or non-numeric latitude writes no pref at all and leaves coordJump disabled.
		foreach (string bad in new[] { "", "north" })
		{
			PlayerPrefs.DeleteAll();
			jump.enabled = false;
			jump.latitudeText.text = bad;
			jump.enabled = true;
			Assert.Empty(Host.prefs);
			Assert.False(jump.enabled);
		}
	}

	[Fact]
	public void CurrentLocationCopiesTheShownPlaceAndCancelClosesThePanel()
	{
		currentLocation here = Wire(Add<currentLocation>("currentLocation"));
		here.latCoordsInfo.text = "41.8781°";
		here.longCoordsInfo.text = "-87.6298°";
		coordJumpInitiate button = Wire(Add<coordJumpInitiate>("coordJumpInitiate"));
		// Share gives cancel the button's HUD objects, so cancel restores the very objects the
		// button hid.
		coordJumpCancel cancel = Share(button, Add<coordJumpCancel>("coordJumpCancel"));
		cancel.coordRoot = button.coords;
		cancel.coordJumper = button.gameObject;
		Wire(cancel);
		Host.Frame(0.02f);
		// Tapping the current location copies the HUD's coordinates without the degree sign.
		Host.Tap(here.gameObject);
		Assert.Equal("41.8781", here.latCoords.text);
		Assert.Equal("-87.6298", here.longCoords.text);
		Host.Tap(button.gameObject);
		Host.Run(0.15f);
		// Cancel closes the panel and restores the mini view, colliders, tag and white icon.
		Host.Tap(cancel.gameObject);
		Assert.False(button.coords.activeSelf);
		Assert.True(button.mini.activeSelf && button.coll.enabled && button.logBookC.enabled);
		Assert.Equal("coordJumpInitiate", button.tag);
		Assert.Equal(Color.white, button.icon.color);
		// Because cancel reset the button, a fresh tap opens the panel again.
		Host.Tap(button.gameObject);
		Host.Run(0.15f);
		Assert.True(button.coords.activeSelf);
	}

	[Fact]
	public void LogbookOpensOnATapNotADragAndItsTabsShowOneTableEach()
	{
		logbookInitiate open = Wire(Add<logbookInitiate>("logbookInitiate"));
		open.logbookCoords.SetActive(false);
		logbookCancel cancel = Share(open, Add<logbookCancel>("logbookCancel"));
		cancel.logbookRoot = open.logbookCoords;
		Wire(cancel);
		Host.Frame(0.02f);
		// While a touch has begun and not ended, the tap is treated as a drag and the logbook
		// stays closed.
		Host.Touches(Host.Finger(TouchPhase.Began, new Vector2(0, 0), new Vector2(0, 0)));
		Host.Tap(open.gameObject);
		Host.Run(0.15f);
		Assert.False(open.logbookCoords.activeSelf);
		Host.Touches(Host.Finger(TouchPhase.Ended, new Vector2(0, 0), new Vector2(0, 0)));
		Host.Tap(open.gameObject);
		Host.Run(0.15f);
		Assert.True(open.logbookCoords.activeSelf);
		// The open logbook hides the camera switch, disables coordJump and turns the title, and
		// line3, green.
		Assert.False(open.camSwitch.activeSelf || open.coordJump.enabled);
		Assert.Equal(Color.green, open.title.color);
		Assert.Same(open.greenM, open.line3.sharedMaterial);
		Host.Tap(cancel.gameObject);
		Assert.False(open.logbookCoords.activeSelf);
		Assert.True(open.camSwitch.activeSelf && open.coordJump.enabled);
		Assert.Equal(Color.white, open.title.color);
		Assert.Same(cancel.whiteM, open.line3.sharedMaterial);

		flightHistorySelect history = Wire(Add<flightHistorySelect>("flightHistorySelect"));
		// Wire made plain objects for the circles, and the tab scripts need a Renderer on them to
		// swap materials.
		history.greenCircleHT.AddComponent<MeshRenderer>();
		history.greenCircleSFT.AddComponent<MeshRenderer>();
		// Sharing the history tab's fields puts both tabs on the same tables and circles.
		flightSavedSelect saved = Wire(Share(history, Add<flightSavedSelect>("savedFlightsSelect")));
		Host.Tap(saved.gameObject);
		Assert.True(history.savedFlightsTable.activeSelf);
		Assert.False(history.historyTable.activeSelf);
		Assert.Same(history.greenM, history.greenCircleSFT.GetComponent<Renderer>().sharedMaterial);
		Host.Tap(history.gameObject);
		Assert.True(history.historyTable.activeSelf);
		Assert.False(history.savedFlightsTable.activeSelf);
		Assert.Same(history.blackM, history.greenCircleSFT.GetComponent<Renderer>().sharedMaterial);
	}

	// A saved-flight slot: name, latitude and longitude, each edited through the keyboard.
	[Fact]
	public void SavedFlightFieldsAreSavedOnlyOnDone()
	{
		// Slot 3 has a name and a latitude but no longitude, which shows as 0°.
		PlayerPrefs.SetString("savedFlight3", "Paris");
		PlayerPrefs.SetFloat("savedLat3", 48.8566f);
		logBook_flightSave name = Add<logBook_flightSave>("flightNameSave");
		logBook_latSave lat = Add<logBook_latSave>("flightLatSave");
		logBook_longSave lon = Add<logBook_longSave>("flightLongSave");
		name.prefName = "savedFlight3";
		lat.prefName = "savedLat3";
		lon.prefName = "savedLong3";
		foreach (Component c in new Component[] { name, lat, lon })
		{
			c.gameObject.AddComponent<TextMesh>();
			// typeScr is set through reflection because the three scripts have no common type that
			// declares it.
			c.GetType().GetField("typeScr").SetValue(c, c.gameObject.AddComponent<Typewriter>());
			Wire(c);
		}
		// The text fields point at each script's own label, so the test reads the same TextMesh
		// the script writes.
		name.flightNameText = name.GetComponent<TextMesh>();
		lon.flightLongText = lon.GetComponent<TextMesh>();
		Host.Run(1f);
		Assert.Equal("Paris", name.GetComponent<TextMesh>().text);
		Assert.Equal("48.8566°", lat.GetComponent<TextMesh>().text);
		Assert.Equal("0°", lon.GetComponent<TextMesh>().text);
		// Confirming the longitude's current text stores it, creating the pref.
		Host.Tap(lon.gameObject);
		Type(Host.keyboard.text);
		Assert.True(PlayerPrefs.HasKey("savedLong3"));
		Host.Tap(name.gameObject);
		// A cancelled entry keeps the stored name.
		Type("Rio", cancel: true);
		Assert.Equal("Paris", PlayerPrefs.GetString("savedFlight3"));
		Host.Tap(name.gameObject);
		Host.keyboard.text = "A very long flight name";
		Host.Frame(0.02f);
		Type(Host.keyboard.text);
		// A long name is cut to its first 15 characters, both in the pref and on the label.
		Assert.Equal("A very long fli", PlayerPrefs.GetString("savedFlight3"));
		Host.Run(0.5f);
		Assert.Equal("A very long fli", name.flightNameText.text);
		Host.Tap(lat.gameObject);
		Host.keyboard.text = "-22.906847";
		Host.Frame(0.02f);
		Type(Host.keyboard.text);
		// -22.906847 is stored as -22.9068 and, below, -43.17289633 as -43.172896.
		Assert.Equal(-22.9068f, PlayerPrefs.GetFloat("savedLat3"));
		Host.Tap(lon.gameObject);
		Host.keyboard.text = "-43.17289633";
		Host.Frame(0.02f);
		Type(Host.keyboard.text);
		Assert.Equal(-43.172896f, PlayerPrefs.GetFloat("savedLong3"));
		Host.Tap(lat.gameObject);
		// A non-numeric latitude leaves the stored value unchanged.
		Type("north");
		Assert.Equal(-22.9068f, PlayerPrefs.GetFloat("savedLat3"));
	}

	[Fact]
	public void SlotIsClearedCopiedFromTheHudAndShownWithADegreeSign()
	{
		logBook_clearPref clear = Wire(Add<logBook_clearPref>("flightPrefClear"));
		clear.flightNum = 3;
		clear.namePref = "savedFlight3";
		clear.latPref = "savedLat3";
		clear.longPref = "savedLong3";
		latlongCopy copy = Wire(Add<latlongCopy>("latlongCopy"));
		copy.prefLatName = "savedLat3";
		copy.prefLongName = "savedLong3";
		copy.latTextCopy.text = "41.8781°";
		copy.longTextCopy.text = "-87.6298°";
		PlayerPrefs.SetString("savedFlight3", "Paris");
		PlayerPrefs.SetFloat("savedLat3", 48.8566f);
		PlayerPrefs.SetFloat("savedLong3", 2.3522f);
		Host.Frame(0.02f);
		// Clearing resets the label to "Flight 3" and "0°" and deletes the slot's three prefs,
		// which here are every pref.
		Host.Tap(clear.gameObject);
		Assert.Equal("Flight 3", clear.nameText.text);
		Assert.Equal("0°", clear.latText.text);
		Assert.Empty(Host.prefs);
		// The copy takes the HUD's text onto its label with the degree sign and into the prefs
		// without it.
		Host.Tap(copy.gameObject);
		Assert.Equal("41.8781°", copy.latText.text);
		Assert.Equal(41.8781f, PlayerPrefs.GetFloat("savedLat3"));
		Assert.Equal(-87.6298f, PlayerPrefs.GetFloat("savedLong3"));
		latGetter getLat = Add<latGetter>();
		longGetter getLong = Add<longGetter>();
		getLat.latPrefName = "savedLat3";
		getLong.longPrefName = "savedLong3";
		foreach (Component c in new Component[] { getLat, getLong })
		{
			c.gameObject.AddComponent<TextMesh>();
			c.GetType().GetField("typeScr").SetValue(c, c.gameObject.AddComponent<Typewriter>());
		}
		// The getters type the slot's prefs back with a degree sign.
		Host.Run(1f);
		Assert.Equal("41.8781°", getLat.GetComponent<TextMesh>().text);
		Assert.Equal("-87.6298°", getLong.GetComponent<TextMesh>().text);
	}

	[Fact]
	public void LogbookEntryJumpsCountsTheFlightAndReloads()
	{
		Application.loadedLevel = 2;
		PlayerPrefs.SetInt("flights", 4);
		coordJump_logBook entry = Wire(Add<coordJump_logBook>("coordJumpLogbook"));
		entry.latitudeText.text = "-33.8688°";
		entry.longitudeText.text = "151.2093°";
		Host.Frame(0.02f);
		// The tap stores the entry as the jump point without degree signs, counts a fifth flight
		// and asks for Chicago.
		Host.Tap(entry.gameObject);
		Assert.Equal(-33.8688f, PlayerPrefs.GetFloat("jumpLat"));
		Assert.Equal(151.2093f, PlayerPrefs.GetFloat("jumpLong"));
		Assert.Equal(5, PlayerPrefs.GetInt("flights"));
		Assert.Equal(new[] { "Chicago" }, Host.levelsAsked);
	}

	[Fact]
	public void ClearFlightHistoryResetsTheJumpPointAndDeletesTheTenSlots()
	{
		for (int i = 1; i <= 10; i++)
		{
			PlayerPrefs.SetInt("logBookCoord" + i, 1);
			PlayerPrefs.SetFloat("logBookLat" + i, i);
			PlayerPrefs.SetFloat("logBookLong" + i, i);
		}
		PlayerPrefs.SetFloat("jumpLat", 5);
		// After the tap only jumpLat and jumpLong remain, reset to the start point the map tests
		// also use.
		Host.Tap(Wire(Add<clearFlightHistory>("clearHistory")).gameObject);
		Assert.Equal(new[] { "jumpLat", "jumpLong" }, new System.Collections.Generic.List<string>(Host.prefs.Keys).ToArray());
		Assert.Equal(41.8781f, PlayerPrefs.GetFloat("jumpLat"));
		Assert.Equal(-87.6298f, PlayerPrefs.GetFloat("jumpLong"));
	}

	// The plane over each city in turn: the HUD reads the place from the map under the camera.
	[Fact]
	public void RingManagerShowsUncollectedMarkersInsideEachCityBox()
	{
		Wrld.WrldMap map = new GameObject("map").AddComponent<Wrld.WrldMap>();
		map.startLatitude = 41.8781;
		map.startLongitude = -87.6298;
		ringManager rings = new GameObject("rings").AddComponent<ringManager>();
		rings.infoScr = Wire(new GameObject("hud").AddComponent<planeInfo>());
		Transform holder = new GameObject("holder").transform;
		// Every GameObject field declared on ringManager gets an inactive marker of the same name
		// under holder.
		foreach (System.Reflection.FieldInfo f in typeof(ringManager).GetFields())
			if (f.FieldType == typeof(GameObject) && f.DeclaringType == typeof(ringManager)) { GameObject marker = Off(f.Name); marker.transform.parent = holder; f.SetValue(rings, marker); }
		// With the Bean collected, its ring, ring2_CHICAGO, is hidden even though it was active.
		PlayerPrefs.SetInt("Chicago_Bean", 1);
		rings.ring2_CHICAGO.SetActive(true);
		Host.Frame(0.02f);
		Host.Frame(0.02f);
		Assert.True(rings.ring1_CHICAGO.activeSelf && rings.ring7_CHICAGO.activeSelf);
		// Shown markers are taken out from under holder.
		Assert.Null(rings.ring1_CHICAGO.transform.parent);
		Assert.False(rings.ring2_CHICAGO.activeSelf);
		Assert.False(rings.box1_LA.activeSelf);
		// Over LA the LA box shows and the Chicago ring stays on.
		map.startLatitude = 34.05;
		map.startLongitude = -118.3;
		Host.Frame(0.02f);
		Host.Frame(0.02f);
		Assert.True(rings.box1_LA.activeSelf && rings.ring1_CHICAGO.activeSelf);
		Assert.False(rings.libertyStatue_NYC.activeSelf);
		// Outside every city the LA box stays shown even after its tower is collected, and nothing
		// sets the whiteHouse pref.
		map.startLatitude = 0;
		map.startLongitude = 0;
		Host.Frame(0.02f);
		PlayerPrefs.SetInt("LA_USBankTower", 1);
		Host.Run(0.1f);
		Assert.True(rings.box1_LA.activeSelf);
		Assert.False(PlayerPrefs.HasKey("whiteHouse"));
		map.startLatitude = 38.89;
		map.startLongitude = -77.036;
		Host.Frame(0.02f);
		Host.Frame(0.02f);
		// Merely standing at the Washington coordinates marks the White House collected.
		Assert.Equal(1, PlayerPrefs.GetInt("whiteHouse"));
	}

	[Fact]
	public void EachLandmarkIsCollectedByTheRingOnly()
	{
		// The plane carries the deletePlane tag, which none of the landmark scripts collects on.
		GameObject plane = Obj("deletePlane", "plane");
		var landmarks = new (Component script, string pref, string total, string analytic)[] {
			(Add<flyRingCollected>(), "Chicago_Bean", "CHICAGOTOTAL", "Bean Collected"), (Add<flyBoxCollected>(), "LA_River", "LATOTAL", "River Collected"),
			(Add<goldenGateCollected>(), "goldenGate", null, "goldenGate Collected"), (Add<londonBoatCollected>(), "londonBoat", null, "londonBoat Collected"),
			(Add<mtRushmoreCollected>(), "mountRushmore", null, "mountRushmore Collected"), (Add<mtStHelensCollected>(), "mountStHelens", null, "mountStHelens Collected"),
			(Add<statueOfLibertyCollected>(), "libertyStatue", null, "libertyStatue Collected") };
		foreach (var (script, pref, total, analytic) in landmarks)
		{
			Wire(script);
			// Scripts without a total keep their own pref and analytic names, so only the two city
			// scripts are given them.
			if (total == null) continue;
			script.GetType().GetField("prefName").SetValue(script, pref);
			script.GetType().GetField("analyticName").SetValue(script, analytic);
			PlayerPrefs.SetInt(total, 2);
		}
		Host.Frame(0.02f);
		foreach (var (script, pref, total, analytic) in landmarks)
		{
			GameObject marker = (GameObject)script.GetType().GetField("nug").GetValue(script);
			// Contact with the plane leaves the marker; contact with a flyRing-tagged object
			// collects it, sets the pref, raises a total from 2 to 3 and sends one event.
			Host.Contact(script.gameObject, plane.GetComponent<Collider>());
			Assert.True(marker.activeSelf);
			Host.Contact(script.gameObject, Obj("flyRing").GetComponent<Collider>());
			Assert.False(marker.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt(pref));
			if (total != null) Assert.Equal(3, PlayerPrefs.GetInt(total));
			Assert.Equal(analytic, Host.events[Host.events.Count - 1]);
		}
		Assert.Equal(landmarks.Length, Host.events.Count);
		// deletePlane does the opposite: a flyRing contact leaves the old plane, and only contact
		// with the deletePlane-tagged plane removes it, a frame later.
		deletePlane delete = Add<deletePlane>();
		delete.thisPlane = new GameObject("old plane");
		Host.Contact(delete.gameObject, Obj("flyRing").GetComponent<Collider>());
		Host.Frame(0.02f);
		Assert.True(delete.thisPlane != null);
		Host.Contact(delete.gameObject, plane.GetComponent<Collider>());
		Host.Frame(0.02f);
		Assert.True(delete.thisPlane == null);
	}

	[Fact]
	public void TimeOfDayGoesRoundFourTimesBlendingOverDuration()
	{
		timeChange time = Add<timeChange>("ToD_0800");
		time.waterScr = Wire(Add<changeWater>());
		// Wire runs before duration is set, so the 2 s duration is not overwritten.
		Wire(time).duration = 2;
		Host.Frame(0.02f);
		var steps = new[] { ("ToD_1600", time.ToD0800_1600, "afternoon"), ("ToD_2000", time.ToD1600_2000, "dusk"), ("ToD_2400", time.ToD2000_2400, "night"), ("ToD_0800", time.ToD2400_0800, "morning") };
		foreach (var (tag, sky, name) in steps)
		{
			// Halfway through the 2 s blend the tag and skybox have already switched; the second
			// tap falls inside the blend and is ignored.
			Host.Tap(time.gameObject);
			Host.Run(1.1f);
			Assert.Equal(tag, time.tag);
			Assert.Same(sky, RenderSettings.skybox);
			Assert.Equal(0.5f, sky.GetFloat("_Blend"), 1);
			Host.Tap(time.gameObject);
			Host.Run(1.3f);
			Assert.Equal(tag, time.tag);
			// The blend finishes at 1 with the tag unchanged, and its event names the new time.
			Assert.Equal(1f, sky.GetFloat("_Blend"));
			Assert.Equal("Time set to " + name, Host.events[Host.events.Count - 1]);
		}
		Assert.Equal(4, Host.events.Count);
		// Four steps bring the cycle back to morning, with the morning ambient light and a white
		// morning icon.
		Assert.Equal(new Color(0.8f, 0.85f, 0.65f), RenderSettings.ambientLight);
		Assert.Equal(Color.white, time.morningIcon.color);
	}

	[Fact]
	public void BuildingModesCycleAndRaiseEachFlag()
	{
		buildingChange modes = Add<buildingChange>("buildingsNormal");
		modes.timeScr = Add<timeChange>();
		// Disabled, so timeChange only receives the building flags.
		modes.timeScr.enabled = false;
		foreach (string tag in new[] { "buildingsOff", "buildingTrans", "buildingTrans2", "buildingsNormal" })
		{
			Host.Tap(modes.gameObject);
			Host.Run(0.5f);
			// A second tap during the change is ignored, so each loop advances one mode.
			Host.Tap(modes.gameObject);
			Host.Run(2f);
			Assert.Equal(tag, modes.tag);
		}
		Assert.True(modes.timeScr.buildingsOFF && modes.timeScr.buildingsTrans && modes.timeScr.buildingsTrans2 && modes.timeScr.buildingsNormal);
	}

	[Fact]
	public void ThemesGoRoundWithOneIconAndTheirTextures()
	{
		changeTheme theme = Wire(Add<changeTheme>("themeOG"));
		Host.Frame(0.02f);
		Assert.Same(theme.og_tex7, theme.tex7.mainTexture);
		var steps = new[] { ("themeSnow", theme.whiteIcon, theme.snow_buildings, theme.snow_rails), ("themeScifi", theme.blueIcon, theme.scifi_buildings, theme.scifi_rails),
			("themeMe", theme.redIcon, theme.me_buildings, theme.me_rails), ("themeOG", theme.greyIcon, theme.og_buildings, theme.og_rails) };
		foreach (var (tag, icon, buildings, rails) in steps)
		{
			Host.Tap(theme.gameObject);
			Host.Run(0.15f);
			Assert.Equal(tag, theme.tag);
			// Exactly one theme icon is active after each step, and the buildings and rails get
			// that theme's textures.
			Assert.Single(new[] { theme.greyIcon, theme.whiteIcon, theme.blueIcon, theme.redIcon }, i => i.activeSelf);
			Assert.True(icon.activeSelf);
			Assert.Same(buildings, theme.buildings.mainTexture);
			Assert.Same(rails, theme.rails.mainTexture);
		}
	}

	[Fact]
	public void RoadsFadeToYellowAndRedAndBack()
	{
		roadMap roads = Wire(Add<roadMap>("roadOff"));
		roads.duration = 2;
		Host.Frame(0.02f);
		Host.Tap(roads.gameObject);
		Host.Run(1.1f);
		// The second tap falls inside the 2 s fade and is ignored; turning on sends one event.
		Host.Tap(roads.gameObject);
		Host.Run(1.3f);
		Assert.Equal("roadOn", roads.tag);
		Assert.Equal(Color.yellow, roads.roadM.GetColor("_EmissionColor"));
		Assert.Equal(Color.red, roads.railM.GetColor("_EmissionColor"));
		Assert.Equal(new[] { "Road Map Turned On" }, Host.events);
		Host.Tap(roads.gameObject);
		// Turning off sends no event and fades the roads to black and the icon to transparent.
		Host.Run(2.4f);
		Assert.Equal("roadOff", roads.tag);
		Assert.Equal(Color.black, roads.roadM.GetColor("_EmissionColor"));
		Assert.Equal(0f, roads.roadOnIcon.color.a);
	}

	[Fact]
	public void MapLayersGoRoundFourStates()
	{
		mapChange layers = Wire(Add<mapChange>("mapNormal"));
		foreach (string part in new[] { "Buildings", "Terrain", "Roads" }) new GameObject(part).transform.parent = layers.wrldGO;
		// Its own collider starts disabled, and taps begin only after a 2.1 s wait.
		layers.thisC = layers.GetComponent<Collider>();
		layers.thisC.enabled = false;
		Host.Run(2.1f);
		// Each layer state hides one part, found by the names Buildings, Terrain and Roads, and
		// the fourth restores all three.
		var states = new[] { ("mapNoBuildings", false, true, true), ("mapNoTerrain", true, true, false), ("mapNoRoads", true, false, true), ("mapNormal", true, true, true) };
		foreach (var (tag, buildings, terrain, roads) in states)
		{
			Host.Tap(layers.gameObject);
			Host.Run(0.15f);
			Assert.Equal(tag, layers.tag);
			Assert.Equal((buildings, terrain, roads), (layers.wrldBuildings.gameObject.activeSelf, layers.wrldTerrain.gameObject.activeSelf, layers.wrldRoads.gameObject.activeSelf));
		}
	}

	[Fact]
	public void RadioPlaysCivilianOrMilitaryChatterByThePlane()
	{
		foreach (bool military in new[] { false, true })
		{
			Host.Clear();
			radioChatter radio = Wire(Add<radioChatter>("radioOff"));
			// Only one plane is active: the small plane gives civilian chatter, the drone
			// military.
			foreach (GameObject plane in new[] { radio.smallPlane, radio.mediumPlane, radio.largePlane, radio.boeingPlane, radio.militaryTransportPlane, radio.stealthJetPlane, radio.stealthBomberPlane }) plane.SetActive(false);
			radio.smallPlane.SetActive(!military);
			radio.MQ9Drone.SetActive(military);
			Host.Frame(0.02f);
			Host.Tap(radio.gameObject);
			Host.Run(0.15f);
			// randomC picks the clip; its field name is the chatter kind followed by that number.
			string clip = (military ? "militaryChatter" : "civilianChatter") + radio.randomC;
			Assert.Same(radio.GetType().GetField(clip).GetValue(radio), radio.radioC.clip);
			Assert.True(radio.radioC.isPlaying && radio.micOn.activeSelf);
			Assert.Equal("radioOn", radio.tag);
			Host.Tap(radio.gameObject);
			Host.Run(0.15f);
			Assert.False(radio.radioC.isPlaying || radio.micOn.activeSelf);
			Assert.Equal("radioOff", radio.tag);
		}
	}

	// A stats panel of either kind on a steady throttle and a HUD, typing into its own label.
	static T Stats<T>(float speed) where T : Component, new()
	{
		// The throttle and HUD are disabled so the speed and altitude stay as the test sets them.
		T stats = Add<T>();
		throttleControl throttle = Add<throttleControl>();
		throttle.enabled = false;
		throttle.speed = speed;
		planeInfo info = Add<planeInfo>();
		info.enabled = false;
		info.altitude = 500;
		GameObject typing = new GameObject("typing");
		typing.AddComponent<TextMesh>();
		// Set through reflection because statsMenu and statsMenuWorld share these field names but
		// no type that declares them.
		typeof(T).GetField("throttleScr").SetValue(stats, throttle);
		typeof(T).GetField("planeScr").SetValue(stats, info);
		typeof(T).GetField("distanceType").SetValue(stats, typing.AddComponent<Typewriter>());
		return Wire(stats);
	}

	// A pass of 1.1 s at 100 mph adds 1.4667 * 100 * 1.1 / 5280 miles; the records keep the highest
	// speed and altitude.
	[Fact]
	public void StatsAddTheDistanceFlownAndKeepTheRecords()
	{
		// Both panels share one throttle and one HUD at 100 mph and 500 altitude.
		statsMenu stats = Stats<statsMenu>(100);
		statsMenuWorld world = Stats<statsMenuWorld>(100);
		world.throttleScr = stats.throttleScr;
		world.planeScr = stats.planeScr;
		PlayerPrefs.SetFloat("distanceFlownTotal", 1);
		Host.Run(1.05f);
		// By 1.05 s one pass has run: 1 + 1.4667 × 100 × 1.1 / 5280 ≈ 1.0306, stored as 1.031.
		Assert.Equal(1.031f, PlayerPrefs.GetFloat("distanceFlownTotal"));
		Assert.Equal("1.031 miles", stats.distanceFlownText.text);
		Host.Run(0.1f);
		Assert.Equal(100f, PlayerPrefs.GetFloat("maxSpeed"));
		// 1640.42 is 500 × 3.28084, the altitude in metres given as feet.
		Assert.Equal(1640.42f, PlayerPrefs.GetFloat("maxAlt"));
		Assert.Equal("100 mph", stats.topSpeedText.text);
		stats.throttleScr.speed = 50;
		stats.planeScr.altitude = 100;
		// Hidden and disabled, statsMenu clears its label and leaves the records alone.
		stats.statsObj.SetActive(false);
		stats.enabled = false;
		Host.Run(1f);
		Assert.Equal("", stats.distanceFlownText.text);
		Assert.Equal(100f, PlayerPrefs.GetFloat("maxSpeed"));
		Assert.Equal(1640.42f, PlayerPrefs.GetFloat("maxAlt"));
		Host.Run(2f);
		// statsMenuWorld goes on adding, and types its total into its own label.
		Assert.Equal("1.0891 miles", world.distanceType.initialText);
		Assert.Equal("1.0891 miles", world.distanceType.GetComponent<TextMesh>().text);
	}

	// Each pass adds the distance of the whole pass, however long it takes: 31 s at 200 mph is
	// 1.72 miles.
	[Fact]
	public void StatsCountTheWholeTimeFlown()
	{
		// 1.4667 × 200 × 31 / 5280 ≈ 1.72 miles; the range allows about 5% either way.
		Stats<statsMenu>(200);
		Host.Run(31f);
		Assert.InRange(PlayerPrefs.GetFloat("distanceFlownTotal"), 1.636f, 1.809f);
		Host.Clear();
		Stats<statsMenuWorld>(200);
		Host.Run(31f);
		Assert.InRange(PlayerPrefs.GetFloat("distanceFlownTotal"), 1.636f, 1.809f);
	}

	[Fact]
	public void FirstRunTutorialLocksTheControlsShowsTheHintsThenFreesThem()
	{
		tutorial tut = Wire(Add<tutorial>());
		foreach (GameObject hint in new[] { tut.tut1, tut.tut2, tut.tut3, tut.timeTUT }) hint.SetActive(false);
		// At 0.3 s the throttle, mini view and minimise button are locked.
		Host.Run(0.3f);
		Assert.False(tut.throttleObj.enabled || tut.mini.enabled || tut.minimizeB.enabled);
		// The hints follow in turn: the first by 5.3 s, the second with the time hint by 10.3 s,
		// and the third with the throttle freed by 17.3 s.
		Host.Run(5f);
		Assert.True(tut.tut1.activeSelf);
		Host.Run(5f);
		Assert.True(tut.tut2.activeSelf && tut.timeTUT.activeSelf);
		Assert.False(tut.tut1.activeSelf);
		Host.Run(7f);
		Assert.True(tut.tut3.activeSelf && tut.throttleObj.enabled);
		Assert.False(tut.mini.enabled || tut.timeTUT.activeSelf);
		Assert.False(PlayerPrefs.HasKey("tut"));
		// By 22.3 s the last hint is gone, every control is free and the tut pref is set.
		Host.Run(5f);
		Assert.False(tut.tut3.activeSelf);
		Assert.True(tut.mini.enabled && tut.minimizeB.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("tut"));

		Host.Clear();
		// With tut already set, the controls are free and no hint appears.
		PlayerPrefs.SetInt("tut", 1);
		tut = Wire(Add<tutorial>());
		tut.tut1.SetActive(false);
		Host.Run(6f);
		Assert.True(tut.throttleObj.enabled && tut.mini.enabled);
		Assert.False(tut.tut1.activeSelf);
	}
}
