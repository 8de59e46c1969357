/*
 * Tests for the hangar scene: the plane carousel, the select button that starts a flight, the star
 * pairs that unlock planes, the stat readouts, the ad button, and the small animation and fade
 * scripts. Hangar builds the carousel that several tests share. It makes a next and a back
 * planeSwitchRunway whose declared fields are filled through reflection, a hidden loader, and a
 * select button whose plane field holds the copy now on the runway. Those tests tap next or back,
 * let time pass, and read the runway copy's name, which info panel exists, each button's tag and
 * whether the outgoing copy has started moving. The remaining tests build one script, set
 * PlayerPrefs and compare text, colours, prefs and what Host records.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class HangarTests : Scene
{
	/// <summary>
	/// Only public instance fields declared on the type itself, so the fill and copy loops below
	/// skip anything inherited from the engine's base classes.
	/// </summary>
	const BindingFlags Own = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
	/// <summary>
	/// The carousel's two buttons; back becomes a field-for-field copy of next with only its
	/// direction flags and sprite changed, so both act on the same movers, prefabs and select
	/// button.
	/// </summary>
	planeSwitchRunway next, back;
	/// <summary>
	/// Its plane field is the copy now on the runway, and the tests read that copy's name to learn
	/// which plane is shown.
	/// </summary>
	loadChicagoInitiate select;
	/// <summary>
	/// Created inactive; select switching it on is how the tests see that a flight was started.
	/// </summary>
	GameObject loader;

	// The hangar as its scene wires it: the select button under checkButtonRoot, the hidden loader,
	// the next and back buttons sharing the plane and panel prefabs, the Cessna on the runway.
	void Hangar()
	{
		loader = Off("loader");
		// Wire gives loadChicago its engine objects, among them the fade material
		// UnlockedPlaneTakesOffToChicago reads; the component is fetched again at the end of
		// Hangar to set its switcher.
		Wire(loader.AddComponent<loadChicago>());
		select = Add<loadChicagoInitiate>("loadChicago", "select");
		// Set before Wire, which fills only null fields, so select keeps this hidden loader
		// instead of a fresh active object.
		select.loader = loader;
		Wire(select);
		// Replaces the collider Wire put on a separate new object with the button's own, the one
		// Obj added and taps hit.
		select.thisC = select.GetComponent<SphereCollider>();
		// Blue is what select shows for an unlocked plane and grey for a locked one;
		// SelectButtonFollowsTheLockOfTheShownPlane compares the sprite with these two values.
		select.blueC = new Color32(0, 0, 255, 255);
		select.greyC = new Color32(128, 128, 128, 255);
		select.transform.parent = new GameObject("checkButtonRoot").transform;
		// next is tagged with the plane it brings in next; after each step the tests expect its
		// tag to have moved one place along the cycle.
		next = Add<planeSwitchRunway>("mediumPassengerPlane", "next");
		next.waitTime = 1;
		next.nextB = true;
		// Links next to the select button, whose plane the tests then see replaced after each
		// step.
		next.planeScr = select;
		// One entry per string field of planeSwitchRunway, used in the order GetFields returns the
		// fields; a ninth string field would run the index past this array and throw.
		string[] tags = { "Cessna", "mediumPassengerPlane", "largePassengerPlane", "boeingPassengerPlane", "militaryTransportPlane", "stealthJet", "stealthBomber", "MQ-9" };
		int i = 0;
		// Fills by field type: strings take the next tag, each moveTowards field gets its own
		// wired mover named after the field, and GameObject fields other than playButton get a
		// plane prefab named after the field. playButton and fields of other types are left for
		// Wire(next).
		foreach (FieldInfo f in typeof(planeSwitchRunway).GetFields(Own))
		{
			if (f.FieldType == typeof(string)) f.SetValue(next, tags[i++]);
			else if (f.FieldType == typeof(moveTowards)) f.SetValue(next, Wire(Add<moveTowards>(name: f.Name)));
			else if (f.FieldType == typeof(GameObject) && f.Name != "playButton") f.SetValue(next, Prefab(f.Name));
		}
		Wire(next);
		back = Add<planeSwitchRunway>("Cessna", "back");
		// Copies every declared field of next, references included, so back's movers, prefabs and
		// tags are next's own objects until the lines below change a few.
		foreach (FieldInfo f in typeof(planeSwitchRunway).GetFields(Own)) f.SetValue(back, f.GetValue(next));
		back.nextB = false;
		back.backB = true;
		// Gives back a sprite of its own, since the copy above left it pointing at next's.
		back.thisSprite = new GameObject().AddComponent<SpriteRenderer>();
		// Both scripts hold both button objects, in the same two slots.
		next.nextButton = back.nextButton = next.gameObject;
		next.backButton = back.backButton = back.gameObject;
		loader.GetComponent<loadChicago>().switcher = next.gameObject;
		// The Cessna copy starts on the runway. It is made from the smallPassengerPlane prefab and
		// named in the "<plane name>_Runway" form that the carousel tests look for after each
		// step.
		select.plane = Object.Instantiate(next.smallPassengerPlane, Vector3.zero, Quaternion.identity) as GameObject;
		select.plane.name = "Small Passenger Plane_Runway";
		// The Cessna's info panel; the first next step must remove it, as infos[0] in the walk
		// test expects.
		Object.Instantiate(next.CessnaInfo, Vector3.zero, Quaternion.identity).name = "Cessna_Info";
	}

	// Each mover heads for one of its own two marks, once a step has set it.
	void MoversHeadForTheirOwnMarks()
	{
		// A mover still aimed at the target object Wire made has not been given a mark, so it
		// passes. Any other target must be one of that mover's two switch marks, so a step that
		// points a mover at another mover's mark fails and names the field.
		foreach (FieldInfo f in typeof(planeSwitchRunway).GetFields(Own))
			if (f.GetValue(next) is moveTowards m) Assert.True(m.target.name == "target" || m.target == m.targetSwitch1 || m.target == m.targetSwitch2, f.Name);
	}

	/// <summary>
	/// Runs the full cycle of eight next steps, from the Cessna round to the Cessna. After each
	/// step it checks the runway copy, the info panels, both tags and the outgoing copy.
	/// </summary>
	[Fact]
	public void NextWalksAllEightPlanesAndClosesTheLoop()
	{
		Hangar();
		GameObject first = select.plane;
		// A first frame lets every script start before any tap.
		Host.Frame(0.02f);
		// A tap this early leaves the carousel where it was: after 4 s next still names the medium
		// plane, so the loop below starts from the Cessna.
		Host.Tap(next.gameObject);
		Host.Run(4f);
		Assert.Equal("mediumPassengerPlane", next.tag);
		// Step i brings in planes[i], removes infos[i] and shows infos[i + 1], and leaves next on
		// tags[i + 2] and back on tags[i + 1]. For i = 0 that means the medium plane on the
		// runway, Cessna_Info gone, c241_Info shown, next on largePassengerPlane and back on
		// mediumPassengerPlane.
		string[] planes = { "Medium Passenger Plane", "Large Passenger Plane", "Boeing Passenger Plane", "Military Transport Plane", "Stealth Jet", "Stealth Bomber", "MQ-9 Drone", "Small Passenger Plane" };
		string[] infos = { "Cessna", "c241", "AN-24PB", "Boeing", "MilitaryTransport", "StealthJet", "StealthBomber", "MQ-9Reaper", "Cessna" };
		string[] tags = { "Cessna", "mediumPassengerPlane", "largePassengerPlane", "boeingPassengerPlane", "militaryTransportPlane", "stealthJet", "stealthBomber", "MQ-9", "Cessna", "mediumPassengerPlane" };
		for (int i = 0; i < 8; i++)
		{
			GameObject old = select.plane;
			Host.Tap(next.gameObject);
			Host.Run(0.5f);
			// Checked half a second into the step, while the movers are under way.
			MoversHeadForTheirOwnMarks();
			// A second next tap and a back tap while the step still runs must be ignored;
			// otherwise the assertions below would find the carousel a step too far, or back where
			// it began.
			Host.Tap(next.gameObject);
			Host.Tap(back.gameObject);
			Host.Run(0.6f);
			Assert.Equal(planes[i] + "_Runway", select.plane.name);
			Assert.Null(GameObject.Find(infos[i] + "_Info"));
			Assert.NotNull(GameObject.Find(infos[i + 1] + "_Info"));
			Assert.Equal(tags[i + 2], next.tag);
			Assert.Equal(tags[i + 1], back.tag);
			// The outgoing copy has been sent off: its forward mover has a speed and its pitch
			// script is flagged.
			Assert.True(old.GetComponent<transformForward_Lerp>().speed > 0);
			Assert.True(old.GetComponent<runwayPitch>().next);
		}
		// first is the Cessna copy made in Hangar, and a full turn must have destroyed it. Unity's
		// overloaded == reports a destroyed object as null, which Assert.Null, checking the plain
		// C# reference, would not see.
		Assert.True(first == null);
	}

	/// <summary>
	/// Goes three steps forward to the Boeing and three back to the Cessna. It checks that a back
	/// step destroys the copy of its plane left over from the forward walk while showing a new one.
	/// </summary>
	[Fact]
	public void BackStepsRemoveTheEarlierCopyOfThePlaneTheySpawn()
	{
		Hangar();
		GameObject small = select.plane;
		// Waits past the start, so the first tap is taken.
		Host.Run(4.1f);
		Host.Tap(next.gameObject);
		Host.Run(1.2f);
		// The medium copy made by this forward step; the second back step must destroy it while
		// bringing in a new medium copy.
		GameObject medium = select.plane;
		for (int i = 0; i < 2; i++)
		{
			Host.Tap(next.gameObject);
			Host.Run(1.2f);
		}
		for (int i = 0; i < 2; i++)
		{
			Host.Tap(back.gameObject);
			Host.Run(1.2f);
			MoversHeadForTheirOwnMarks();
		}
		Assert.True(medium == null);
		Assert.Equal("Medium Passenger Plane_Runway", select.plane.name);
		Host.Tap(back.gameObject);
		Host.Run(1.2f);
		MoversHeadForTheirOwnMarks();
		// The first Cessna copy, from Hangar, is likewise gone once back returns to the Cessna.
		Assert.True(small == null);
		Assert.Equal("Small Passenger Plane_Runway", select.plane.name);
		Assert.Equal("Cessna", back.tag);
		Assert.Equal("mediumPassengerPlane", next.tag);
	}

	[Fact]
	public void MoverGoesAtSpeedPerSecondAndRunwayDestroyRemovesTheNamedCopy()
	{
		moveTowards mover = Wire(Add<moveTowards>());
		// Speed 4 towards x = 10: after one second the mover is at x = 4, and two seconds later at
		// 10 rather than 12, so it stops on its target.
		mover.target.position = new Vector3(10, 0, 0);
		mover.speed = 4;
		GameObject old = new GameObject("Stealth Jet_Runway");
		// runwayDestroy removes the object named by planeName, here the one made just above,
		// within the first second.
		Add<runwayDestroy>().planeName = "Stealth Jet_Runway";
		Host.Run(1f);
		Assert.Equal(4f, mover.transform.position.x, 3);
		Assert.True(old == null);
		Host.Run(2f);
		Assert.Equal(10f, mover.transform.position.x);
	}

	[Fact]
	public void UnlockedPlaneTakesOffToChicago()
	{
		Hangar();
		Host.Frame(0.02f);
		// With the Cessna shown, which is unlocked, a tap on select shows the loader at once.
		Host.Tap(select.gameObject);
		Assert.True(loader.activeSelf);
		// By 2.4 s the fade is fully opaque and the plane type and analytic event are stored, but
		// no level has been asked for; the Chicago request comes within the next 0.2 s.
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
		// Renaming the runway copy is enough to change which plane select checks; the Boeing's
		// unlock pref is unset at this point.
		select.plane.name = "Boeing Passenger Plane_Runway";
		transformForward_Lerp run = select.plane.GetComponent<transformForward_Lerp>();
		// Starting the copy's run hides select until the copy stops.
		run.speed = 1;
		Host.Run(0.5f);
		Assert.False(select.gameObject.activeSelf);
		Assert.True(run.transform.position.z > 0.5f);
		// After 2.7 s in all the copy has stopped and select is back. For the locked Boeing it is
		// grey, and a tap on it leaves the loader off.
		Host.Run(2.2f);
		Assert.True(select.gameObject.activeSelf);
		Assert.Equal(0f, run.speed);
		Assert.Equal((Color)select.greyC, select.thisSprite.color);
		Host.Tap(select.gameObject);
		Assert.False(loader.activeSelf);
		// Once the Boeing is unlocked, the next run's stop turns select blue and a tap starts the
		// flight.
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
		// Gold stars begin hidden, so the test sees which ones the script turns on.
		foreach (FieldInfo f in typeof(starList).GetFields())
			if (f.Name.EndsWith("_gold")) ((GameObject)f.GetValue(list)).SetActive(false);
		// A Chicago total of 3 and two flights earn their stars; 4 coordinates fall one short of
		// the five-coordinate star.
		PlayerPrefs.SetInt("CHICAGOTOTAL", 3);
		PlayerPrefs.SetInt("LATOTAL", 3);
		PlayerPrefs.SetInt("globalCoords", 4);
		PlayerPrefs.SetInt("flights", 2);
		Host.Frame(0.02f);
		Assert.True(list.chicago3CirclesStar_gold.activeSelf);
		Assert.False(list.chicago3CirclesStar_grey.activeSelf);
		Assert.False(list.fiveCoordStar_gold.activeSelf);
		Assert.True(list.twoFlightsStar_gold.activeSelf);
		// The drag with these stars gold unlocks the Boeing alone.
		Host.Drag(list.gameObject);
		Assert.Equal(new[] { "Boeing Unlocked!" }, Host.events);
		Assert.Equal(1, PlayerPrefs.GetInt("Boeing747_Unlocked"));
		// Reaching five coordinates adds the c241 on the next drag, and the Boeing, already
		// unlocked, raises no second event.
		PlayerPrefs.SetInt("globalCoords", 5);
		Host.Drag(list.gameObject);
		Assert.True(list.fiveCoordStar_gold.activeSelf);
		Assert.Equal(new[] { "Boeing Unlocked!", "c241 Unlocked!" }, Host.events);
	}

	[Fact]
	public void InfoConditionShowsGoldOrGreyAfterWaitTime()
	{
		infoCondition info = Wire(Add<infoCondition>());
		foreach (GameObject star in new[] { info.greyStar1, info.greyStar2, info.goldStar1, info.goldStar2 }) star.SetActive(false);
		// flights meets its amount of 2 and globalCoords at 4 falls short of 5, so star one turns
		// gold and star two grey, but only after the 1 s waitTime.
		info.pref1Name = "flights";
		info.pref1Amount = 2;
		info.pref2Name = "globalCoords";
		info.pref2Amount = 5;
		info.waitTime = 1;
		PlayerPrefs.SetInt("flights", 2);
		PlayerPrefs.SetInt("globalCoords", 4);
		Host.Run(0.9f);
		Assert.False(info.goldStar1.activeSelf || info.greyStar2.activeSelf);
		Host.Run(0.2f);
		Assert.True(info.goldStar1.activeSelf && info.greyStar2.activeSelf);
		Assert.False(info.greyStar1.activeSelf || info.goldStar2.activeSelf);
	}

	[Fact]
	public void StatsGetterTypesIntAndRoundedFloatPrefs()
	{
		PlayerPrefs.SetInt("flights", 12);
		PlayerPrefs.SetFloat("maxSpeed", 123.456f);
		statsGetter[] stats = { Add<statsGetter>(), Add<statsGetter>() };
		foreach (statsGetter s in stats)
		{
			// Each getter types through its own Typewriter into the TextMesh on the same object.
			s.typeScr = s.gameObject.AddComponent<Typewriter>();
			s.gameObject.AddComponent<TextMesh>();
		}
		stats[0].numPrefName = "flights";
		stats[0].intPref = true;
		stats[1].numPrefName = "maxSpeed";
		stats[1].floatPref = true;
		// rounder 1 keeps one decimal, so 123.456 becomes 123.5, followed by the optional details.
		stats[1].rounder = 1;
		stats[1].optionalDetails = " mph";
		Host.Frame(0.02f);
		// The text is typed over time, so after the first frame nothing is shown yet.
		Assert.Equal("", stats[1].GetComponent<TextMesh>().text);
		Host.Run(1f);
		Assert.Equal("12", stats[0].GetComponent<TextMesh>().text);
		Assert.Equal("123.5 mph", stats[1].GetComponent<TextMesh>().text);
	}

	[Fact]
	public void OnlyAFinishedAdCountsIntoGlobalAdsWatched()
	{
		adsButton ads = Wire(Add<adsButton>("adsButton"));
		// Starting from 2, the first tap's ad finishes and counts; the skipped and failed ads that
		// follow leave the count at 3.
		PlayerPrefs.SetInt("globalAdsWatched", 2);
		Host.Frame(0.02f);
		Host.Tap(ads.gameObject);
		Assert.Equal(3, PlayerPrefs.GetInt("globalAdsWatched"));
		foreach (var result in new[] { UnityEngine.Advertisements.ShowResult.Skipped, UnityEngine.Advertisements.ShowResult.Failed })
		{
			Host.adResult = result;
			Host.Tap(ads.gameObject);
		}
		Assert.Equal(3, PlayerPrefs.GetInt("globalAdsWatched"));
		// An ad that is not ready is not shown, and neither is one tapped through an object no
		// longer tagged adsButton.
		Host.adReady = false;
		Host.Tap(ads.gameObject);
		ads.tag = "other";
		Host.adReady = true;
		Host.Tap(ads.gameObject);
		// Three ads are shown: the finished, skipped and failed ones. Four sounds play, one for
		// each tap on the adsButton-tagged object, the not-ready tap included, but none for the
		// tap after retagging.
		Assert.Equal(3, Host.adsShown);
		Assert.Equal(4, ads.thisS.plays);
	}

	[Fact]
	public void AircraftAnimationsTurnAsStated()
	{
		// After one second the display has turned to its y of 30, and the propeller has turned 600
		// degrees, read back as 240. The V2 propeller sits at its z of 90, planeConstantRotation
		// has undone the given rotation, and the two linked wings shake within the checked ranges.
		planeDisplayRotate display = Add<planeDisplayRotate>();
		display.y = 30;
		propellorRotator prop = Add<propellorRotator>();
		prop.RotationSpeed = 2;
		propellorRotatorV2 prop2 = Add<propellorRotatorV2>();
		prop2.z = 90;
		planeConstantRotation still = Add<planeConstantRotation>();
		still.transform.Rotate(10, 20, 30);
		rotationSame same = Add<rotationSame>();
		wingShake wing = Add<wingShake>();
		wing.wingScr = Add<wingShake>();
		wing.wingScr.wingScr = wing;
		Host.Run(1f);
		Assert.Equal(30f, display.transform.localEulerAngles.y, 2);
		Assert.Equal(600f % 360, prop.transform.localEulerAngles.y, 2);
		Assert.Equal(90f, prop2.transform.localEulerAngles.z, 2);
		Assert.Equal(Quaternion.identity, still.transform.localRotation);
		Assert.Equal(307.132f, same.transform.eulerAngles.y, 2);
		Assert.InRange(wing.transform.eulerAngles.x, 265f, 275f);
		Assert.InRange(wing.wingScr.WFS, 0.15f, 1f);
		Assert.InRange(wing.wingScr.wingSpeed, 5f, 35f);
	}

	[Fact]
	public void TimedRevealAndFades()
	{
		singleGameObjectActive reveal = Add<singleGameObjectActive>();
		// The revealed object begins inactive and must turn on between 1.9 and 2.1 s.
		reveal.GO = Off();
		reveal.waitTime = 2;
		fadeAwake clear = Wire(Add<fadeAwake>());
		fadeAwake2 fade = Wire(Add<fadeAwake2>());
		Host.Run(1.9f);
		Assert.False(reveal.GO.activeSelf);
		// fadeAwake is already clear while fadeAwake2 is still opaque; fadeAwake2 nears clear by
		// 7.6 s and reaches zero by 8.1 s.
		Assert.Equal(0f, clear.fadeM.color.a);
		Assert.Equal(1f, fade.fadeM.color.a);
		Host.Run(0.2f);
		Assert.True(reveal.GO.activeSelf);
		Host.Run(5.5f);
		Assert.InRange(fade.fadeM.color.a, 0.01f, 0.2f);
		Host.Run(0.5f);
		Assert.Equal(0f, fade.fadeM.color.a);
	}

	// A plane prefab with the animation scripts that the carousel starts on the outgoing copy.
	static GameObject Prefab(string name)
	{
		GameObject plane = new GameObject(name);
		plane.AddComponent<transformForward_Lerp>().maxDelay = 3;
		// The pitch script gets an AudioSource on the same plane; the walk test checks that both
		// scripts have started on the outgoing copy.
		runwayPitch pitch = plane.AddComponent<runwayPitch>();
		pitch.thisS = plane.AddComponent<AudioSource>();
		pitch.duration = 1;
		Host.Prefab(plane);
		return plane;
	}
}
