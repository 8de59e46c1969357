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
		info.throttleScr.enabled = false;
		info.throttleScr.speed = 100;
		Wire(info).planeTr.position = new Vector3(0, 5280, 0);
		info.alt_ft = info.speed_mph = true;
		BoxCollider ground = Obj(name: "ground").AddComponent<BoxCollider>();
		UnityEngine.Object.Destroy(ground.GetComponent<SphereCollider>());
		ground.transform.position = new Vector3(0, -0.5f, 0);
		altitudeUnits alt = Wire(Add<altitudeUnits>("alt_ft"));
		alt.infoScr = info;
		speedUnits speed = Wire(Add<speedUnits>("speed_mph"));
		speed.infoScr = info;
		alt.transform.position = speed.transform.position = new Vector3(100, 0, 0);
		Host.Frame(0.02f);
		Host.Frame(0.02f);
		Assert.True(info.mediumPlane.activeSelf);
		Assert.Equal("41.8781°", info.latitudeText.text);
		Assert.Equal("-87.6298°", info.longitudeText.text);
		Assert.Equal("15950 ft", info.altitudeText.text);
		Assert.Equal("100 mph", info.planeSpeedText.text);
		foreach (string text in new[] { "5280 m", "1584 yd", "63360 in", "1 mi", "15950 ft" })
		{
			Host.Tap(alt.gameObject);
			Host.Run(0.15f);
			Assert.Equal(text, info.altitudeText.text);
			Assert.Equal(1, Array.FindAll(new[] { info.alt_ft, info.alt_m, info.alt_yd, info.alt_in, info.alt_mi }, f => f).Length);
		}
		foreach (string text in new[] { "160.93 km/h", "146.67 ft/s", "68.18 m/s", "100 mph" })
		{
			Host.Tap(speed.gameObject);
			Host.Run(0.15f);
			Assert.Equal(text, info.planeSpeedText.text);
			Assert.Equal(1, Array.FindAll(new[] { info.speed_mph, info.speed_kph, info.speed_fps, info.speed_mps }, f => f).Length);
		}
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
		Host.Touches(Host.Finger(TouchPhase.Moved, new Vector2(0, 0), new Vector2(0, 1000)));
		Host.Drag(lever.gameObject);
		Assert.False(lever.flyScr.enabled);
		Assert.Equal(new Vector3(62, 2, 0), lever.transform.localPosition);
		for (int i = 0; i < 30; i++) Host.Drag(lever.gameObject);
		Assert.Equal(30f, lever.transform.localPosition.y);
		Host.Release(lever.gameObject);
		Assert.True(lever.flyScr.enabled);
		Host.Run(1f);
		Assert.Equal(94, control.throttleMultiplier);
		Assert.Equal(2.55f, control.speed, 2);
		Assert.Equal(control.speed / 75f, control.audioS.pitch, 3);
		Assert.True(control.audioS.isPlaying);
		Vector3 at = control.speedScr.transform.position;
		control.speedScr.enabled = false;
		control.enabled = false;
		control.speedScr.speed = 30;
		control.speedScr.enabled = true;
		Host.Run(1f);
		Assert.Equal(at.z + 10f, control.speedScr.transform.position.z, 2);
	}

	[Fact]
	public void PlaneLookTestPutsTheDraggedObjectUnderThePointer()
	{
		Add<Camera>("MainCamera", "cam");
		planeLookTest look = Add<planeLookTest>("throttle");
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
		Host.Contact(zone.gameObject, Obj("speed20%").GetComponent<Collider>());
		Host.Run(3.5f);
		Assert.Equal(35f, zone.planeSpeed, 0);
		Host.Run(1f);
		Assert.Equal(40.0, zone.speedScr.speed);
		Assert.False(zone.speed20);
		Assert.Equal(Color.green, zone.throttleDash19.color);
		Host.Contact(zone.gameObject, Obj("speed5%").GetComponent<Collider>());
		Host.Run(4f);
		Assert.Equal(10.0, zone.speedScr.speed);
		Assert.False(zone.speed5);
		zone.planeSpeed = 0;
		Host.Contact(zone.gameObject, Obj("speed5%").GetComponent<Collider>());
		Host.Run(2f);
		Assert.Equal(10.0, zone.speedScr.speed);
		Assert.False(zone.speed5);
	}
}
