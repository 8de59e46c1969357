using UnityEngine;
using Xunit;

public class WorldTests : Scene
{
	// A stored jump target is where the reloaded map starts, and so what the HUD shows.
	[Fact]
	public void ReloadedSceneStandsAtTheJumpTarget()
	{
		PlayerPrefs.SetFloat("jumpLat", 40.68f);
		PlayerPrefs.SetFloat("jumpLong", -74.045f);
		Wrld.WrldMap map = Add<Wrld.WrldMap>(name: "map");
		map.startLatitude = 41.8781;
		map.startLongitude = -87.6298;
		coordJump jump = Add<coordJump>();
		jump.wrldScr = map;
		Wire(jump);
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
		terrain.parent = water.wrldGO;
		string[] tiles = { "terrain_253_1", "terrain_254_1", "terrain_255_1", "terrain_100_1" };
		foreach (string tile in tiles)
		{
			new GameObject(tile).AddComponent<MeshRenderer>().transform.parent = terrain;
			terrain.FindChild(tile).GetComponent<Renderer>().material = water.heavyM;
		}
		water.riverScr = Add<RiverRefraction>(name: "river");
		water.riverScr.flowspeed = 1;
		water.riverScr.enabled = false;
		Host.Frame(0.02f);
		Host.Tap(water.gameObject);
		Host.Run(0.2f);
		Assert.Same(water.waterM, terrain.GetChild(0).GetComponent<Renderer>().material);
		Assert.Same(water.waterM, terrain.GetChild(2).GetComponent<Renderer>().material);
		Assert.Same(water.heavyM, terrain.GetChild(3).GetComponent<Renderer>().material);
		Assert.True(water.riverScr.enabled);
		Assert.True(water.blueIcon.activeSelf);
		Assert.Equal("waterOn", water.tag);
		Vector2 flow = water.waterM.GetTextureOffset("_WaveMap");
		Host.Frame(0.02f);
		Assert.Equal(flow.x + 0.01f, water.waterM.GetTextureOffset("_WaveMap").x, 4);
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
		river.refraction = true;
		river.quality = 2;
		Host.Frame(0.02f);
		Host.Frame(0.02f);
		Assert.Empty(Host.log);
		Assert.Same(river.tex, m.GetTexture("_RefractTex"));
		Assert.Equal(960, river.tex.width);
		Assert.Equal(540, river.tex.height);
		river.refraction = false;
		Host.Frame(0.02f);
		Assert.Same(river.fallback, m.GetTexture("_RefractTex"));
	}
}
