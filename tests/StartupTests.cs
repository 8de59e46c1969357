/*
 * Tests for beginningPref. On first launch it seeds the saved flights, the jump point, texture
 * quality and the aspect, which it picks from SystemInfo.deviceModel in either case, then asks for
 * the airport level two seconds in.
 */
using UnityEngine;
using Xunit;

public class StartupTests : Scene
{
	[Fact]
	public void FirstLaunchSeedsPrefsThenAsksForAirportAfterTwoSeconds()
	{
		// A model string that the script maps to 18.5:9.
		SystemInfo.deviceModel = "SM-G950F";
		Add<beginningPref>();
		Host.Run(1.9f);
		Assert.Empty(Host.levelsAsked);
		Assert.Equal(41.8781f, PlayerPrefs.GetFloat("savedLat1"));
		Assert.Equal(-0.1278f, PlayerPrefs.GetFloat("savedLong5"));
		Assert.Equal("Sao Paulo", PlayerPrefs.GetString("savedFlight4"));
		Assert.Equal("Flight 10", PlayerPrefs.GetString("savedFlight10"));
		Assert.Equal(-87.6298f, PlayerPrefs.GetFloat("jumpLong"));
		Assert.Equal(2, PlayerPrefs.GetInt("texQuality"));
		Assert.Equal(18.5f, PlayerPrefs.GetFloat("aspectFloat1"));
		Assert.Equal(9f, PlayerPrefs.GetFloat("aspectFloat2"));
		Host.Run(0.2f);
		Assert.Equal(new[] { "airport" }, Host.levelsAsked);
	}

	[Fact]
	public void AspectFollowsTheDeviceModelInEitherCase()
	{
		foreach (var (model, aspect) in new[] { ("sm-n950f", 18.5f), ("Pixel 7", 16f) })
		{
			Host.Clear();
			SystemInfo.deviceModel = model;
			Add<beginningPref>();
			Host.Frame(0.02f);
			Assert.Equal(aspect, PlayerPrefs.GetFloat("aspectFloat1"));
		}
	}

	[Fact]
	public void LaterLaunchKeepsWhatThePlayerSaved()
	{
		// The beginningPref flag marks a later launch: seeding is skipped, but the airport is
		// still asked for.
		PlayerPrefs.SetInt("beginningPref", 1);
		PlayerPrefs.SetFloat("savedLat1", 10f);
		PlayerPrefs.SetFloat("aspectFloat1", 4f);
		Add<beginningPref>();
		Host.Run(2.1f);
		Assert.Equal(10f, PlayerPrefs.GetFloat("savedLat1"));
		Assert.Equal(4f, PlayerPrefs.GetFloat("aspectFloat1"));
		Assert.False(PlayerPrefs.HasKey("savedFlight1"));
		Assert.Equal(new[] { "airport" }, Host.levelsAsked);
	}
}
