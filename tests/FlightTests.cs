using System;
using UnityEngine;
using Xunit;

public class FlightTests : Scene
{
	// The HUD over a map at Chicago: the plane 5280 m above the ground, at 100 mph.
	[Fact]
	public void HudShowsModelPlaceAltitudeAndSpeedInTheCycledUnits()
	{
		PlayerPrefs.SetString("planeType", "mediumPlane");
		Wrld.WrldMap map = new GameObject("map").AddComponent<Wrld.WrldMap>();
		map.startLatitude = 41.8781;
		map.startLongitude = -87.6298;
		planeInfo info = new GameObject("hud").AddComponent<planeInfo>();
		info.mediumPlane = Off("medium");
		info.throttleScr = new GameObject("throttle").AddComponent<throttleControl>();
		// Disabled so that its frame updates do not run, and the speed of 100 stays the value the
		// HUD reads.
		info.throttleScr.enabled = false;
		info.throttleScr.speed = 100;
		Wire(info).planeTr.position = new Vector3(0, 5280, 0);
		info.alt_ft = info.speed_mph = true;
		BoxCollider ground = new GameObject("ground").AddComponent<BoxCollider>();
		ground.transform.position = new Vector3(0, -0.5f, 0);
		altitudeUnits alt = Wire(Add<altitudeUnits>("alt_ft"));
		alt.infoScr = info;
		speedUnits speed = Wire(Add<speedUnits>("speed_mph"));
		speed.infoScr = info;
		alt.transform.position = speed.transform.position = new Vector3(100, 0, 0);
		Host.Frame(0.02f);
		Host.Frame(0.02f);
		// After two frames, the model object held as mediumPlane must be shown, matching the
		// planeType saved at the start.
		Assert.True(info.mediumPlane.activeSelf);
		Assert.Equal("41.8781°", info.latitudeText.text);
		Assert.Equal("-87.6298°", info.longitudeText.text);
		// 17322.84 ft is 5280 × 3.28084 rounded to two places, so the height read is the full 5280
		// m.
		Assert.Equal("17322.84 ft", info.altitudeText.text);
		Assert.Equal("100 mph", info.planeSpeedText.text);
		// Each tap moves to the next unit in the order m, yd, in, mi and back to ft. From 5280 m,
		// × 1.09361 gives 5774.26 yd, × 39.3701 gives 207874.13 in, and ÷ 1609.34 gives 3.28 mi.
		foreach (string text in new[] { "5280 m", "5774.26 yd", "207874.13 in", "3.28 mi", "17322.84 ft" })
		{
			Host.Tap(alt.gameObject);
			Host.Run(0.15f);
			Assert.Equal(text, info.altitudeText.text);
			// Exactly one altitude unit flag may be set after every tap.
			Assert.Equal(1, Array.FindAll(new[] { info.alt_ft, info.alt_m, info.alt_yd, info.alt_in, info.alt_mi }, f => f).Length);
		}
		// From 100 mph, × 1.60934 gives 160.93 km/h, × 1.46667 gives 146.67 ft/s, and × 0.44704
		// gives 44.704, shown as 44.7 m/s. The fourth tap returns to mph.
		foreach (string text in new[] { "160.93 km/h", "146.67 ft/s", "44.7 m/s", "100 mph" })
		{
			Host.Tap(speed.gameObject);
			Host.Run(0.15f);
			Assert.Equal(text, info.planeSpeedText.text);
			Assert.Equal(1, Array.FindAll(new[] { info.speed_mph, info.speed_kph, info.speed_fps, info.speed_mps }, f => f).Length);
		}
		// With the ground's collider lifted to y 10000, above the plane at 5280, the text reads "<
		// 0" instead of a negative height.
		ground.transform.position = new Vector3(0, 10000, 0);
		Host.Frame(0.02f);
		Assert.Equal("< 0", info.altitudeText.text);
	}

	[Fact]
	public void ThrottleLeverDrivesSpeedPitchAndMotion()
	{
		throttle lever = Wire(Add<throttle>("throttle", "lever"));
		lever.minY = 0;
		lever.maxY = 30;
		lever.transform.parent = new GameObject("panel").transform;
		lever.transform.localPosition = new Vector3(5, 0, 3);
		throttleControl control = Wire(lever.gameObject.AddComponent<throttleControl>());
		control.speedScr = Add<transformForward>(name: "plane");
		foreach (GameObject plane in new[] { control.c241, control.AN24PB, control.Boeing747, control.militaryTransport, control.stealthJet, control.stealthBomber, control.MQ9Drone }) plane.SetActive(false);
		Host.Frame(0.02f);
		// One finger moves 1000 px up in a single frame, and Host.Drag then drags the lever with
		// that touch.
		Host.Touches(Host.Finger(TouchPhase.Moved, new Vector2(0, 0), new Vector2(0, 1000)));
		Host.Drag(lever.gameObject);
		// While the lever is held the fly script is switched off, and releasing it turns the
		// script back on.
		Assert.False(lever.flyScr.enabled);
		Assert.Equal(new Vector3(62, 2, 0), lever.transform.localPosition);
		// Thirty more drags push the lever far past its range, and its local y stops at maxY 30.
		for (int i = 0; i < 30; i++) Host.Drag(lever.gameObject);
		Assert.Equal(30f, lever.transform.localPosition.y);
		Host.Release(lever.gameObject);
		Assert.True(lever.flyScr.enabled);
		// After a second at the top of the lever the multiplier reads 94 and the speed 2.55. The
		// engine pitch follows speed / 75, here about 0.034.
		Host.Run(1f);
		Assert.Equal(94, control.throttleMultiplier);
		Assert.Equal(2.55f, control.speed, 2);
		Assert.Equal(control.speed / 75f, control.audioS.pitch, 3);
		Assert.True(control.audioS.isPlaying);
		Vector3 at = control.speedScr.transform.position;
		// With the throttle control off, nothing can overwrite the mover's speed, so 30 is the
		// only speed it uses for the next second.
		control.speedScr.enabled = false;
		control.enabled = false;
		control.speedScr.speed = 30;
		control.speedScr.enabled = true;
		Host.Run(1f);
		// At speed 30, one second of frames moves the plane 10 along z, a third of the speed
		// value.
		Assert.Equal(at.z + 10f, control.speedScr.transform.position.z, 2);
	}

	[Fact]
	public void PlaneLookTestPutsTheDraggedObjectUnderThePointer()
	{
		Add<Camera>("MainCamera", "cam");
		planeLookTest look = Add<planeLookTest>("throttle");
		// (960, 540) is the centre of the 1920 × 1080 screen, viewport (0.5, 0.5). There
		// Camera.ViewportToWorldPoint adds no sideways offset, so the object ends up straight
		// ahead at depth 13.
		Input.mousePosition = new Vector3(960, 540, 0);
		Host.Drag(look.gameObject);
		Assert.Equal(new Vector3(0, 0, 13), look.transform.position);
	}

	[Fact]
	public void ThrottleZonesRampTo40AndSettleAt10()
	{
		throttleCollider zone = Wire(Add<throttleCollider>());
		zone.speedScr = Add<transformForward>();
		zone.camScr = Wire(Add<camRotation>());
		zone.camScr.enabled = false;
		Host.Frame(0.02f);
		// Contact with the speed20% zone ramps planeSpeed up over several seconds, and the flag
		// clears once the target of 40 is reached.
		Host.Contact(zone.gameObject, Obj("speed20%").GetComponent<Collider>());
		Host.Run(3.5f);
		Assert.Equal(35f, zone.planeSpeed, 0);
		Host.Run(1f);
		Assert.Equal(40.0, zone.speedScr.speed);
		Assert.False(zone.speed20);
		Assert.Equal(Color.green, zone.throttleDash19.color);
		// The speed5% zone brings the speed down from 40 to 10 within 4 s.
		Host.Contact(zone.gameObject, Obj("speed5%").GetComponent<Collider>());
		Host.Run(4f);
		Assert.Equal(10.0, zone.speedScr.speed);
		Assert.False(zone.speed5);
		// Starting again from 0 shows that the speed5% zone also ramps upward to 10, not only
		// down.
		zone.planeSpeed = 0;
		Host.Contact(zone.gameObject, Obj("speed5%").GetComponent<Collider>());
		Host.Run(2f);
		Assert.Equal(10.0, zone.speedScr.speed);
		Assert.False(zone.speed5);
	}

	// The Cessna in flight: five taps go round the five views; a tap during a glide is ignored.
	[Fact]
	public void CameraButtonGoesRoundTheFiveViews()
	{
		camSwitch cams = Add<camSwitch>("cam1");
		cams.camScr = Add<camRotation>();
		cams.camScr.throttleScr = Add<throttleControl>();
		cams.camScr.throttleScr.enabled = false;
		Wire(cams).speed = 100;
		foreach (GameObject plane in new[] { cams.c241, cams.AN24PB, cams.Boeing747, cams.militaryTransport, cams.stealthJet, cams.stealthBomber, cams.MQ9Drone }) plane.SetActive(false);
		// Puts the second view's point at (5, 0, 0), so the first switch can be checked by the
		// camera's position.
		cams.Cessna_camPoint2.position = new Vector3(5, 0, 0);
		// flyPoint starts on the plane. The free view moves it to flyCam, and the fifth tap moves
		// it back.
		cams.flyPoint.parent = cams.plane;
		Host.Frame(0.02f);
		string[] views = { "Ride Side Cam (2/5)", "Front to Back Cam (3/5)", "Left Side Cam (4/5)", "Free Cam (5/5)", "Main Cam (1/5)" };
		for (int i = 0; i < 5; i++)
		{
			Host.Tap(cams.gameObject);
			Host.Run(0.5f);
			Host.Tap(cams.gameObject);
			// 3.5 s lets the glide finish, so shifting is false before the next round.
			Host.Run(3.5f);
			// Tags run from cam2 to cam5 and wrap to cam1 on the fifth tap.
			Assert.Equal(i == 4 ? "cam1" : "cam" + (i + 2), cams.tag);
			Assert.Equal(views[i], cams.camText.text);
			Assert.False(cams.shifting);
			if (i == 0) Assert.Equal(new Vector3(5, 0, 0), cams.cam.position);
			if (i == 3)
			{
				Assert.Same(cams.flyCam, cams.flyScr.obj);
				Assert.Same(cams.flyCam, cams.flyPoint.parent);
			}
		}
		Assert.Same(cams.plane, cams.flyScr.obj);
		Assert.Same(cams.plane, cams.flyPoint.parent);
		// After the full round, flyPoint is back on the plane at this fixed local offset.
		Assert.Equal(new Vector3(0.01960638f, 6.858714f, -22.48942f), cams.flyPoint.localPosition);
	}

	[Fact]
	public void CameraShakeCalmsWithEachSpeedBand()
	{
		// Each tuple holds speed, shakeX, shakeY and pitch. The speeds 40, 70, 100, 175 and 300
		// are band edges and take the values of the band they close; 301 falls past the last edge.
		var bands = new[] { (40f, 0.5f, 3f, 2f), (70f, 0.3f, 2f, 1.75f), (100f, 0.3f, 1.25f, 1.5f), (175f, 0.2f, 1f, 1.25f), (300f, 0.2f, 0.75f, 1f), (301f, 0.1f, 0.25f, 1f) };
		foreach (var (speed, shakeX, shakeY, pitch) in bands)
		{
			// Each band starts from fresh objects, so only its own speed is read.
			Host.Clear();
			camRotation shake = Add<camRotation>();
			shake.throttleScr = Add<throttleControl>();
			shake.throttleScr.enabled = false;
			shake.throttleScr.speed = speed;
			Host.Frame(0.02f);
			// The pitch range is symmetric: eulerX_RRx holds its negative and eulerX_RRy its
			// positive.
			Assert.Equal((shakeX, shakeY, -pitch, pitch), (shake.shakeX, shake.shakeY, shake.eulerX_RRx, shake.eulerX_RRy));
		}
	}

	[Fact]
	public void TouchesPanZoomAndTurn()
	{
		Camera main = Add<Camera>("MainCamera", "cam");
		main.orthographicSize = 5;
		TouchCamera touch = Add<TouchCamera>();
		Host.Frame(0.02f);
		// The frames are one finger at (100, 100) then (200, 100), a 100 px pan; then two fingers
		// 200 px apart horizontally; then the same spread turned vertical; then 400 px apart
		// vertically.
		Touch[][] frames = {
			new[] { Finger(100, 100) }, new[] { Finger(200, 100) },
			new[] { Finger(1060, 540), Finger(860, 540) }, new[] { Finger(960, 640), Finger(960, 440) }, new[] { Finger(960, 740), Finger(960, 340) } };
		foreach (Touch[] frame in frames)
		{
			Host.Touches(frame);
			Host.Frame(0.02f);
			// A 100 px pan with orthographicSize 5 on a 1080 px high screen moves 100 × 5 / 1080 ×
			// 2 ≈ 0.926 world units, against the finger's direction.
			if (frame == frames[1]) Assert.Equal(-100f * 5 / 1080 * 2, touch.transform.position.x, 4);
		}
		// The finger pair turns 90° from horizontal to vertical, read as a local z of 270. The
		// spread doubling from 200 to 400 px halves orthographicSize from 5 to 2.5.
		Assert.Equal(270f, touch.transform.localEulerAngles.z, 2);
		Assert.Equal(2.5f, main.orthographicSize, 4);

		Host.Clear();
		pinchZoom pinch = Wire(Add<pinchZoom>());
		pinch.minClamp = 50;
		pinch.maxClamp = 70;
		testTouch turn = Wire(Add<testTouch>());
		planeGyro gyro = Add<planeGyro>();
		Input.acceleration = new Vector3(0.5f, 0, -1);
		// Two fingers 120 px apart each move 10 px outward in one frame.
		Host.Touches(Host.Finger(TouchPhase.Moved, new Vector2(900, 540), new Vector2(-10, 0)), Host.Finger(TouchPhase.Moved, new Vector2(1020, 540), new Vector2(10, 0)));
		Host.Frame(0.02f);
		Assert.Equal(55f, pinch.cam.fieldOfView, 4);
		Host.Run(0.1f);
		// 0.1 s later the field of view stops at minClamp 50 instead of falling further.
		Assert.Equal(50f, pinch.cam.fieldOfView);
		Host.Touches(Host.Finger(TouchPhase.Moved, new Vector2(0, 0), new Vector2(10, 20)));
		Host.Frame(0.02f);
		// A finger delta of (10, 20) gives a pitch of 340°, that is -20°, the y delta with its
		// sign flipped.
		Assert.Equal(340f, turn.cam.eulerAngles.x, 2);
		// With acceleration (0.5, 0, -1) the gyro object moves 8 along z and 4 along x, matching
		// the x reading being half the size of the z reading.
		Assert.Equal(8 * 0.5f, gyro.transform.position.x, 3);
		Assert.Equal(8f, gyro.transform.position.z, 3);
	}

	/// <summary>
	/// A moving finger at the given screen point, with no delta.
	/// </summary>
	static Touch Finger(float x, float y) { return Host.Finger(TouchPhase.Moved, new Vector2(x, y), new Vector2(0, 0)); }

	// The HUD parts that the panels hide, each active or enabled.
	static bool Shown(Component panel)
	{
		foreach (string name in new[] { "menuBar1", "throttleObj", "altText", "speedNum", "camType", "backCam", "mini" })
		{
			// A field that the panel's type lacks gives null and is skipped, so it counts as
			// shown.
			object part = panel.GetType().GetField(name)?.GetValue(panel);
			// A part fails only when it is an inactive GameObject or a disabled Renderer; parts of
			// any other type are not checked.
			if (part is GameObject o && !o.activeSelf || part is Renderer r && !r.enabled) return false;
		}
		return true;
	}

	[Fact]
	public void FullScreenMapAndRearViewOpenAndCancel()
	{
		miniMap map = Wire(Add<miniMap>("miniMap"));
		map.pinchScr = Add<pinchZoom>();
		map.pinchScr2 = Add<pinchZoom>();
		map.pinchScr.cam = map.pinchScr2.cam = map.mini;
		// Keeps the render texture, so the test can check that it is given back on cancel.
		RenderTexture rend = map.mini.targetTexture = new RenderTexture();
		map.miniMapCancel.SetActive(false);
		map.miniMapCancel.AddComponent<SphereCollider>();
		map.miniMapCancel.tag = "miniMapCancel";
		miniMapCancel cancel = Share(map, map.miniMapCancel.AddComponent<miniMapCancel>());
		cancel.miniMapCa = map.miniMapCancel;
		cancel.rend = rend;
		cancel.riverScr = Add<RiverRefraction>();
		cancel.riverScr.renderers = new Renderer[0];
		RenderSettings.skybox = map.skyB;
		Host.Frame(0.02f);
		Host.Tap(map.gameObject);
		Host.Run(0.15f);
		Assert.Null(map.mini.targetTexture);
		Assert.True(cancel.gameObject.activeSelf);
		Assert.False(Shown(map));
		Assert.False(map.pinchScr.enabled);
		Assert.Equal((Color)new Color32(201, 204, 0, 255), map.buildingM.color);
		Host.Tap(cancel.gameObject);
		Host.Run(0.25f);
		Assert.Same(rend, map.mini.targetTexture);
		Assert.True(Shown(map));
		Assert.False(cancel.gameObject.activeSelf);
		Assert.True(cancel.riverScr.enabled);
		Host.Tap(map.gameObject);
		Host.Run(0.15f);
		// Escape closes the full map the same way as a tap on cancel.
		Host.Key(KeyCode.Escape);
		Host.Frame(0.02f);
		Assert.True(Shown(map) && map.pinchScr.enabled);
		Assert.False(cancel.gameObject.activeSelf);
		// With a finger moving, the tap counts as a drag and the map stays closed.
		Host.Touches(Host.Finger(TouchPhase.Moved, new Vector2(0, 0), new Vector2(5, 0)));
		Host.Tap(map.gameObject);
		Host.Run(0.15f);
		Assert.True(Shown(map));

		backCam rear = Wire(Add<backCam>("backCam"));
		rear.pinchScr = map.pinchScr;
		rear.pinchScr2 = map.pinchScr2;
		rear.backCamera.targetTexture = rend;
		rear.backCamCancel.SetActive(false);
		rear.backCamCancel.AddComponent<SphereCollider>();
		rear.backCamCancel.tag = "backCamCancel";
		backCamCancel back = Share(rear, rear.backCamCancel.AddComponent<backCamCancel>());
		back.mini = rear.backCamera;
		back.backCamCa = rear.backCamCancel;
		back.rend = rend;
		// Clears the moving finger left over from above, so the next tap counts.
		Host.Touches();
		Host.Tap(rear.gameObject);
		Host.Run(0.15f);
		Assert.Null(rear.backCamera.targetTexture);
		Assert.False(rear.camSwit.activeSelf);
		Host.Tap(back.gameObject);
		// No time is run after this tap, so restoring the texture and the switch button happens
		// within the tap itself.
		Assert.Same(rend, rear.backCamera.targetTexture);
		Assert.True(rear.camSwit.activeSelf);
		Assert.False(back.gameObject.activeSelf);
	}

	[Fact]
	public void MinimizeButtonCyclesSomeAllNoneAndTheSecondHidesEverything()
	{
		minimizeButton min = Wire(Add<minimizeButton>("minimizeButtonNone"));
		// The indicator needs a renderer for the material checks below.
		min.indicator.AddComponent<MeshRenderer>();
		Host.Frame(0.02f);
		// Each tuple holds the expected tag, the indicator material, whether throttle and minimap
		// show, and whether the HUD shows. Starting from None, taps cycle Some, All, None.
		var states = new[] { ("minimizeButtonSome", min.orangeM, false, true), ("minimizeButtonAll", min.redM, false, false), ("minimizeButtonNone", min.greenM, true, true) };
		foreach (var (tag, light, controls, hud) in states)
		{
			Host.Tap(min.gameObject);
			Host.Run(0.15f);
			Assert.Equal(tag, min.tag);
			Assert.Same(light, min.indicator.GetComponent<Renderer>().sharedMaterial);
			Assert.Equal(controls, min.throttleObj.activeSelf && min.mini.activeSelf);
			Assert.Equal(hud, min.menuBar1.activeSelf && min.altText.enabled);
		}
		minimizeButton2 all = Share(min, Add<minimizeButton2>("Player"));
		Wire(all);
		Host.Tap(all.gameObject);
		Assert.False(all.gameObject.activeSelf || all.minButton.activeSelf || all.camButton.activeSelf || min.menuBar1.activeSelf || min.throttleObj.activeSelf);
	}

	[Fact]
	public void OptionsMenuOpensAndCancelsByTapAndEscape()
	{
		optionsMenu menu = Add<optionsMenu>("optionMenu");
		menu.optionMenuObj = menu.gameObject;
		menu.optionBackground = Obj("optionMenuCancel");
		Wire(menu);
		optionsMenuCancel cancel = Share(menu, menu.optionBackground.AddComponent<optionsMenuCancel>());
		menu.optionBackground.SetActive(false);
		Host.Frame(0.02f);
		// Round 0 opens with a tap and closes with a tap on the background; round 1 does both with
		// Escape.
		for (int i = 0; i < 2; i++)
		{
			if (i == 0) Host.Tap(menu.gameObject); else Host.Key(KeyCode.Escape);
			Host.Frame(0.02f);
			Assert.True(cancel.gameObject.activeSelf);
			Assert.False(menu.flyScr.enabled || menu.gameObject.activeSelf || Shown(menu));
			if (i == 0) Host.Tap(cancel.gameObject); else Host.Key(KeyCode.Escape);
			Host.Frame(0.02f);
			Assert.False(cancel.gameObject.activeSelf);
			Assert.True(menu.flyScr.enabled && menu.gameObject.activeSelf && Shown(menu));
		}
	}

	[Fact]
	public void CollectiblesPanelOpensOnATapNotADragAndCloses()
	{
		collectibles open = Add<collectibles>("collectibles");
		open.collectib = open.gameObject;
		Wire(open).coll.SetActive(false);
		collectiblesCancel close = Share(open, Add<collectiblesCancel>("collectiblesCancel"));
		close.throttle = open.throttleObj;
		Wire(close);
		Host.Frame(0.02f);
		// A moving finger makes the tap a drag, so the panel must stay closed.
		Host.Touches(Host.Finger(TouchPhase.Moved, new Vector2(0, 0), new Vector2(5, 0)));
		Host.Tap(open.gameObject);
		Host.Run(0.15f);
		Assert.False(open.coll.activeSelf);
		// A finger that has just ended counts as a tap and opens the panel.
		Host.Touches(Host.Finger(TouchPhase.Ended, new Vector2(0, 0), new Vector2(0, 0)));
		Host.Tap(open.gameObject);
		Host.Run(0.15f);
		Assert.True(open.coll.activeSelf && open.starCancel.activeSelf);
		Assert.False(open.flyScr.enabled || open.throttleObj.activeSelf || open.gameObject.activeSelf);
		// Closing takes effect within the tap, with no time run.
		Host.Tap(close.gameObject);
		Assert.False(open.coll.activeSelf);
		Assert.True(open.flyScr.enabled && open.throttleObj.activeSelf && open.gameObject.activeSelf);
	}

	// Records what a camera's render and a placed target see.
	class Probe : MonoBehaviour
	{
		/// <summary>
		/// Starts true, so the fog test fails unless OnPreRender ran and saw fog off.
		/// </summary>
		public bool fogWhileRendering = true;
		public Transform target;
		void OnPreRender() { fogWhileRendering = RenderSettings.fog; }
		/// <summary>
		/// Nothing in this file calls SetTarget. The click test reads target to see whether the
		/// placing script reached it.
		/// </summary>
		void SetTarget(Transform t) { target = t; }
	}

	[Fact]
	public void CamFogTurnsFogOffOnlyWhileItsCameraRenders()
	{
		RenderSettings.fog = true;
		Camera cam = new GameObject("cam").AddComponent<Camera>();
		cam.gameObject.AddComponent<camFog>();
		Probe probe = cam.gameObject.AddComponent<Probe>();
		// One frame renders the camera: fog is off during its render and back on afterwards.
		Host.Frame(0.02f);
		Assert.False(probe.fogWhileRendering);
		Assert.True(RenderSettings.fog);
	}

	[Fact]
	public void PositionReadersGiveTheMapPlaceAndTheHeightAboveGround()
	{
		Wrld.WrldMap map = new GameObject("map").AddComponent<Wrld.WrldMap>();
		map.startLatitude = 0;
		map.startLongitude = 10;
		latlongReader reader = new GameObject("reader").AddComponent<latlongReader>();
		reader.wrldScr = map;
		Wire(reader);
		// The camera sits 1000 m east of the map start, on the equator.
		reader.cam.transform.position = new Vector3(1000, 0, 0);
		new GameObject("Terrain").transform.position = new Vector3(0, -50, 0);
		planeHeight height = new GameObject("plane").AddComponent<planeHeight>();
		height.transform.position = new Vector3(0, 100, 0);
		Host.Frame(0.02f);
		// At latitude 0 the cosine is 1, so 1000 m east is 1000 / 6378137 rad, about 0.008983°.
		// The 0.3 m north equals the Camera default nearClipPlane. Both values are rounded to six
		// places.
		Assert.Equal(Math.Round(0.3 / 6378137.0 * 180 / Math.PI, 6), reader.lat);
		Assert.Equal(Math.Round(10 + 1000 / 6378137.0 * 180 / Math.PI, 6), reader.longtit);
		// Terrain at -50 and the plane at 100 give 150.
		Assert.Equal(150, height.heightAboveGround);
		Obj(name: "ground").AddComponent<BoxCollider>().transform.position = new Vector3(0, 10, 0);
		height.transform.rotation = Quaternion.Euler(0, 0, 60);
		Host.Frame(0.02f);
		// 89.5 is 100 less 10.5, half a unit above the box centred at 10. The 60° roll does not
		// change the expected value.
		Assert.Equal(89.5, height.altitude, 3);
	}

	[Fact]
	public void PositionObjPinsItsObjectAtItsLatitudeLongitudeAndAltitude()
	{
		Wrld.WrldMap map = new GameObject("map").AddComponent<Wrld.WrldMap>();
		map.startLatitude = 40;
		map.startLongitude = -74;
		positionOBJ pin = new GameObject("pin").AddComponent<positionOBJ>();
		pin.Latitude = 40.001f;
		pin.Longitude = -74;
		pin.Altitude = 30;
		pin.CubeTransform = pin.gameObject.AddComponent<Wrld.Space.GeographicTransform>();
		pin.obj = pin.transform;
		Host.Frame(0.02f);
		Assert.Equal(0, pin.transform.position.x, 1);
		Assert.Equal(30, pin.transform.position.y, 1);
		// 0.001° of latitude on the 6378137 m sphere is about 111.3 m north. The expected side
		// uses the same float 40.001f, so both sides share its rounding.
		Assert.Equal((40.001f - 40) * Math.PI / 180 * 6378137, pin.transform.position.z, 1);
		Assert.Equal(154, pin.transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void ClickPlacesTheTargetOffTheSurfaceHit()
	{
		// Disables the camera object's own sphere collider, so the ray from the camera cannot hit
		// it.
		Add<Camera>("MainCamera", "cam").GetComponent<SphereCollider>().enabled = false;
		UnityStandardAssets.SceneUtils.PlaceTargetWithMouse place = new GameObject("target").AddComponent<UnityStandardAssets.SceneUtils.PlaceTargetWithMouse>();
		place.setTargetOn = new GameObject("setter");
		Probe probe = place.setTargetOn.AddComponent<Probe>();
		Host.Frame(0.02f);
		// Before any wall exists the click hits nothing: the target stays at the origin and no
		// target is passed on.
		Host.Click(new Vector3(100, 100, 0));
		Host.Frame(0.02f);
		Assert.Equal(Vector3.zero, place.transform.position);
		Assert.Null(probe.target);
		// Places a wall box at z 10, straight ahead of the screen centre. The target lands at z 8,
		// short of the wall.
		new GameObject("wall").AddComponent<BoxCollider>().transform.position = new Vector3(0, 0, 10);
		Host.Click(new Vector3(960, 540, 0));
		Host.Frame(0.02f);
		Assert.Equal(new Vector3(0, 0, 8), place.transform.position);
		Assert.Same(place.transform, probe.target);
	}
}
