/*
 * xUnit tests that build each level and drive it frame by frame. They check how passing the
 * trigger moves floors, items and obstacle copies, when the policemen hide, and which scene the
 * reload button asks for. All tests share the static Scene, PlayerPrefs and game statics, so the
 * constructor resets them and parallel runs are turned off.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests
{
	public LevelTests()
	{
		// xUnit creates a new instance per test, so this runs before each one. Non-const statics
		// in the game assembly go back to their default if they are value types, or to a fresh
		// instance from the parameterless constructor otherwise.
		foreach (FieldInfo field in typeof(Rebuild).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral))
		{
			field.SetValue(null, Activator.CreateInstance(field.FieldType));
		}
		PlayerPrefs.SetInt("reloads", 0);
		Scene.levelToLoad = null;
	}

	static float Z(GameObject o) => o.transform.position.z;

	// Runs frames until the player reaches the trigger and returns how far the trigger jumped.
	static float Pass(Level level)
	{
		float before = Z(level.trigger.gameObject);
		// The loop ends once the trigger's z changes, or after 1000 frames, in which case Pass
		// returns 0.
		for (int frame = 0; frame < 1000 && Z(level.trigger.gameObject) == before; frame++)
		{
			level.Frame();
		}
		return Z(level.trigger.gameObject) - before;
	}

	static GameObject Copy(string prefab) => Scene.objects.SingleOrDefault(o => o.name == prefab + "(Clone)");

	[Theory]
	[InlineData("cave", 145f, 145f, 145f)]
	[InlineData("bridge", 62.905f, 62.905f, 125.81f)]
	[InlineData("citynight", 130f, 65f, 131f)]
	[InlineData("desertday", 85.2575f, 85.2575f, 170.515f)]
	[InlineData("forest", 62.5f, 62.5f, 125f)]
	[InlineData("halowen", 57.375f, 57.375f, 114.75f)]
	[InlineData("hotel", 36.0275f, 36.0275f, 72.055f)]
	[InlineData("ice", 48.6f, 48.6f, 97.2f)]
	[InlineData("market", 37.8675f, 37.8675f, 75.735f)]
	[InlineData("mountain", 82.901474f, 82.901474f, 165.80295f)]
	[InlineData("railway", 63.175f, 63.175f, 126.35f)]
	public void EachPassingRunsTheLevelsNextStep(string name, float step0, float step1, float step2)
	{
		Level level = new Level(name);
		// On cave, each passing moves one floor and its item 50 ahead and puts a copy of that
		// floor's prefab on it, with the trigger jumping 145 every time.
		if (name == "cave")
		{
			for (int x = 0; x < 3; x++)
			{
				float floorZ = Z(level.floor[x]), itemZ = Z(level.item[x]);
				Assert.Equal(step0, Pass(level), 3);
				Assert.Equal(floorZ + Level.distance, Z(level.floor[x]));
				Assert.Equal(itemZ + Level.distance, Z(level.item[x]));
				Assert.Equal(Z(level.floor[x]), Z(Copy("obj" + x)));
			}
			return;
		}
		// On the other levels, three passings act on floor 0 in turn: the floor jumps two floors
		// to z 100, then item 0 moves from 25 to 125 and is shown, then obj 0 is copied onto floor
		// 0.
		float floor0 = Z(level.floor[0]), item0 = Z(level.item[0]);

		Assert.Equal(step0, Pass(level), 3);
		Assert.Equal(floor0 + Level.distance * 2, Z(level.floor[0]));
		Assert.Equal(item0, Z(level.item[0]));
		Assert.False(level.item[0].activeSelf);

		Assert.Equal(step1, Pass(level), 3);
		Assert.Equal(item0 + Level.distance * 2, Z(level.item[0]));
		Assert.True(level.item[0].activeSelf);
		Assert.Null(Copy("obj0"));

		Assert.Equal(step2, Pass(level), 3);
		Assert.Equal(Z(level.floor[0]), Z(Copy("obj0")));
		Assert.Equal(level.obj[0].transform.position.x, Copy("obj0").transform.position.x);
		Assert.True(Copy("obj0").activeSelf);
		Assert.Equal(floor0 + Level.distance * 2, Z(level.floor[0]));
	}

	[Fact]
	public void AfterTheLastFloorTheNextCycleMovesFloorZeroAgain()
	{
		Level level = new Level("forest");
		// Nine passings run that three-step cycle for all three floors, leaving floor 0 at 100 and
		// floor 2 at 200; the tenth passing moves floor 0 again, to 200.
		for (int passing = 0; passing < 9; passing++)
		{
			Pass(level);
		}
		Assert.Equal(Level.distance * 2, Z(level.floor[0]));
		Assert.Equal(Level.distance * 4, Z(level.floor[2]));

		Pass(level);
		Assert.Equal(Level.distance * 4, Z(level.floor[0]));
	}

	[Fact]
	public void PolicemenAreHiddenOnceFiveSecondsHaveRun()
	{
		Level level = new Level("market");
		// 50 frames of 0.1 s make 5 s. The policemen must still be shown at that point and hidden
		// within the next two frames.
		for (int frame = 0; frame < 50; frame++)
		{
			level.Frame();
		}
		Assert.True(level.policeman1.activeSelf);
		Assert.True(level.policeman2.activeSelf);

		level.Frame();
		level.Frame();
		Assert.False(level.policeman1.activeSelf);
		Assert.False(level.policeman2.activeSelf);
	}

	[Theory]
	[InlineData("cave", 35f, "mainScn")]
	[InlineData("mountain", 35f, "level_mountain")]
	[InlineData("forest", 35f, "level_forest")]
	[InlineData("ice", 35f, null)]
	[InlineData("cave", 60f, null)]
	public void ReloadButtonAsksForTheLevelsScene(string name, float clickX, string scene)
	{
		Level level = new Level(name);
		level.Frame();
		Assert.Null(Scene.levelToLoad);

		// Per the data, a click at x 35 asks for the cave, mountain and forest scenes and counts a
		// reload, while ice, or a click at x 60, asks for none.
		level.Frame((clickX, 35f));
		Assert.Equal(scene, Scene.levelToLoad);
		Assert.Equal(scene == null ? 0 : 1, PlayerPrefs.GetInt("reloads"));
	}

	[Fact]
	public void ReloadInTheMiddleOfACycleStartsTheNewSceneAtFloorZero()
	{
		Level level = new Level("mountain");
		Pass(level);
		Pass(level);
		level.Frame((35f, 35f));

		level = new Level("mountain");
		// Statics are not reset between these two builds, so the rebuilt scene's own scripts must
		// restart the cycle at floor 0 and set the reload counter back to zero.
		Pass(level);
		Assert.Equal(Level.distance * 2, Z(level.floor[0]));
		Assert.Equal(Level.distance / 2, Z(level.item[0]));
		Assert.Equal(0, PlayerPrefs.GetInt("reloads"));
	}
}
