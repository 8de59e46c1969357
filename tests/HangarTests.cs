using System.Reflection;
using UnityEngine;
using Xunit;

public class HangarTests : Scene
{
	const BindingFlags Own = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
	planeSwitchRunway next, back;
	loadChicagoInitiate select;
	GameObject loader;

	// The hangar as its scene wires it: the select button under checkButtonRoot, the hidden loader,
	// the next and back buttons sharing the plane and panel prefabs, the Cessna on the runway.
	void Hangar()
	{
		loader = Off("loader");
		Wire(loader.AddComponent<loadChicago>());
		select = Add<loadChicagoInitiate>("loadChicago", "select");
		select.loader = loader;
		Wire(select);
		select.thisC = select.GetComponent<SphereCollider>();
		select.blueC = new Color32(0, 0, 255, 255);
		select.greyC = new Color32(128, 128, 128, 255);
		select.transform.parent = new GameObject("checkButtonRoot").transform;
		next = Add<planeSwitchRunway>("mediumPassengerPlane", "next");
		next.waitTime = 1;
		next.nextB = true;
		next.planeScr = select;
		string[] tags = { "Cessna", "mediumPassengerPlane", "largePassengerPlane", "boeingPassengerPlane", "militaryTransportPlane", "stealthJet", "stealthBomber", "MQ-9" };
		int i = 0;
		foreach (FieldInfo f in typeof(planeSwitchRunway).GetFields(Own))
		{
			if (f.FieldType == typeof(string)) f.SetValue(next, tags[i++]);
			else if (f.FieldType == typeof(moveTowards)) f.SetValue(next, Wire(Add<moveTowards>(name: f.Name)));
			else if (f.FieldType == typeof(GameObject) && f.Name != "playButton") f.SetValue(next, Prefab(f.Name));
		}
		Wire(next);
		back = Add<planeSwitchRunway>("Cessna", "back");
		foreach (FieldInfo f in typeof(planeSwitchRunway).GetFields(Own)) f.SetValue(back, f.GetValue(next));
		back.nextB = false;
		back.backB = true;
		back.thisSprite = new GameObject().AddComponent<SpriteRenderer>();
		next.nextButton = back.nextButton = next.gameObject;
		next.backButton = back.backButton = back.gameObject;
		loader.GetComponent<loadChicago>().switcher = next.gameObject;
		select.plane = Object.Instantiate(next.smallPassengerPlane, Vector3.zero, Quaternion.identity) as GameObject;
		select.plane.name = "Small Passenger Plane_Runway";
		Object.Instantiate(next.CessnaInfo, Vector3.zero, Quaternion.identity).name = "Cessna_Info";
	}

	[Fact]
	public void NextWalksAllEightPlanesAndClosesTheLoop()
	{
		Hangar();
		GameObject first = select.plane;
		Host.Frame(0.02f);
		Host.Tap(next.gameObject);
		Host.Run(4f);
		Assert.Equal("mediumPassengerPlane", next.tag);
		string[] planes = { "Medium Passenger Plane", "Large Passenger Plane", "Boeing Passenger Plane", "Military Transport Plane", "Stealth Jet", "Stealth Bomber", "MQ-9 Drone", "Small Passenger Plane" };
		string[] infos = { "Cessna", "c241", "AN-24PB", "Boeing", "MilitaryTransport", "StealthJet", "StealthBomber", "MQ-9Reaper", "Cessna" };
		string[] tags = { "Cessna", "mediumPassengerPlane", "largePassengerPlane", "boeingPassengerPlane", "militaryTransportPlane", "stealthJet", "stealthBomber", "MQ-9", "Cessna", "mediumPassengerPlane" };
		for (int i = 0; i < 8; i++)
		{
			GameObject old = select.plane;
			Host.Tap(next.gameObject);
			Host.Run(0.5f);
			Host.Tap(next.gameObject);
			Host.Tap(back.gameObject);
			Host.Run(0.6f);
			Assert.Equal(planes[i] + "_Runway", select.plane.name);
			Assert.Null(GameObject.Find(infos[i] + "_Info"));
			Assert.NotNull(GameObject.Find(infos[i + 1] + "_Info"));
			Assert.Equal(tags[i + 2], next.tag);
			Assert.Equal(tags[i + 1], back.tag);
			Assert.True(old.GetComponent<transformForward_Lerp>().speed > 0);
			Assert.True(old.GetComponent<runwayPitch>().next);
		}
		Assert.True(first == null);
	}

	[Fact]
	public void BackStepsRemoveTheEarlierCopyOfThePlaneTheySpawn()
	{
		Hangar();
		GameObject small = select.plane;
		Host.Run(4.1f);
		Host.Tap(next.gameObject);
		Host.Run(1.2f);
		GameObject medium = select.plane;
		Host.Tap(next.gameObject);
		Host.Run(1.2f);
		Host.Tap(back.gameObject);
		Host.Run(1.2f);
		Assert.True(medium == null);
		Assert.Equal("Medium Passenger Plane_Runway", select.plane.name);
		Host.Tap(back.gameObject);
		Host.Run(1.2f);
		Assert.True(small == null);
		Assert.Equal("Small Passenger Plane_Runway", select.plane.name);
		Assert.Equal("Cessna", back.tag);
		Assert.Equal("mediumPassengerPlane", next.tag);
	}

	[Fact]
	public void UnlockedPlaneTakesOffToChicago()
	{
		Hangar();
		Host.Frame(0.02f);
		Host.Tap(select.gameObject);
		Assert.True(loader.activeSelf);
		Host.Run(2.4f);
		Assert.Empty(Host.levelsAsked);
		Assert.Equal(1f, loader.GetComponent<loadChicago>().fadeM.color.a);
		Assert.Equal("smallPlane", PlayerPrefs.GetString("planeType"));
		Assert.Equal(new[] { "Cessna Chosen For Flight!" }, Host.events);
		Host.Run(0.2f);
		Assert.Equal(new[] { "Chicago" }, Host.levelsAsked);
	}

	// The runway copy runs out and back; when it stops the select button shows again and
	// re-checks the lock of the plane now shown.
	[Fact]
	public void SelectButtonFollowsTheLockOfTheShownPlane()
	{
		Hangar();
		Host.Frame(0.02f);
		Assert.Equal((Color)select.blueC, select.thisSprite.color);
		select.plane.name = "Boeing Passenger Plane_Runway";
		transformForward_Lerp run = select.plane.GetComponent<transformForward_Lerp>();
		run.speed = 1;
		Host.Run(0.5f);
		Assert.False(select.gameObject.activeSelf);
		Assert.True(run.transform.position.z > 0.5f);
		Host.Run(2.2f);
		Assert.True(select.gameObject.activeSelf);
		Assert.Equal(0f, run.speed);
		Assert.Equal((Color)select.greyC, select.thisSprite.color);
		Host.Tap(select.gameObject);
		Assert.False(loader.activeSelf);
		PlayerPrefs.SetInt("Boeing747_Unlocked", 1);
		run.speed = 1;
		Host.Run(2.7f);
		Assert.Equal((Color)select.blueC, select.thisSprite.color);
		Host.Tap(select.gameObject);
		Assert.True(loader.activeSelf);
	}

	[Fact]
	public void StarPairsUnlockTheirPlaneOnce()
	{
		starList list = Wire(Add<starList>("starList"));
		foreach (FieldInfo f in typeof(starList).GetFields())
			if (f.Name.EndsWith("_gold")) ((GameObject)f.GetValue(list)).SetActive(false);
		PlayerPrefs.SetInt("CHICAGOTOTAL", 3);
		PlayerPrefs.SetInt("LATOTAL", 3);
		PlayerPrefs.SetInt("globalCoords", 4);
		PlayerPrefs.SetInt("flights", 2);
		Host.Frame(0.02f);
		Assert.True(list.chicago3CirclesStar_gold.activeSelf);
		Assert.False(list.chicago3CirclesStar_grey.activeSelf);
		Assert.False(list.fiveCoordStar_gold.activeSelf);
		Assert.True(list.twoFlightsStar_gold.activeSelf);
		Host.Drag(list.gameObject);
		Assert.Equal(new[] { "Boeing Unlocked!" }, Host.events);
		Assert.Equal(1, PlayerPrefs.GetInt("Boeing747_Unlocked"));
		PlayerPrefs.SetInt("globalCoords", 5);
		Host.Drag(list.gameObject);
		Assert.True(list.fiveCoordStar_gold.activeSelf);
		Assert.Equal(new[] { "Boeing Unlocked!", "c241 Unlocked!" }, Host.events);
	}

	// A plane prefab with the animation scripts that the carousel starts on the outgoing copy.
	static GameObject Prefab(string name)
	{
		GameObject plane = new GameObject(name);
		plane.AddComponent<transformForward_Lerp>().maxDelay = 3;
		runwayPitch pitch = plane.AddComponent<runwayPitch>();
		pitch.thisS = plane.AddComponent<AudioSource>();
		pitch.duration = 1;
		Host.Prefab(plane);
		return plane;
	}
}
