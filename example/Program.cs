using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

float seconds = 0;
if (args.Length != 2 || !Level.levels.ContainsKey(args[0]) || !float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
{
	Console.Error.WriteLine("usage: dotnet run --project example -- LEVEL SECONDS\nLEVEL: one of " + string.Join(", ", Level.levels.Keys));
	return 1;
}
Level level = new Level(args[0]);
Console.WriteLine($"built {args[0]}: player speed {Level.speed}, trigger z {level.trigger.transform.position.z}, distance {Level.distance}");
foreach (GameObject o in level.floor.Concat(level.item).Concat(level.obj))
{
	Console.WriteLine($"  {o.name} z {o.transform.position.z}");
}
Run();
level.Frame((35, 35));
if (Scene.levelToLoad == null)
{
	Console.WriteLine("Reload clicked: no scene asked for");
	return 0;
}
Console.WriteLine("Reload clicked: loading " + Scene.levelToLoad);
Scene.levelToLoad = null;
// The new Level clears Scene, so the first run's scripts and clones drop out. Run plays this new
// level because it captures the variable, not its value.
level = new Level(args[0]);
Run();
return 0;

void Run()
{
	// The frame count is seconds divided by the 0.1 s step, rounded: 5 s gives 50 frames, which
	// move the player 100 units.
	for (int frame = 0; frame < Math.Round(seconds / Level.deltaTime); frame++)
	{
		level.Frame();
	}
	Console.WriteLine($"after {seconds} s: player z {level.player.transform.position.z}, trigger z {level.trigger.transform.position.z}");
	IEnumerable<GameObject> copies = Scene.objects.Where(o => o.name.EndsWith("(Clone)"));
	foreach (GameObject o in level.floor.Concat(level.item).Concat(copies).Append(level.policeman1).Append(level.policeman2))
	{
		Console.WriteLine($"  {o.name} z {o.transform.position.z} shown {o.activeSelf}");
	}
}

/// <summary>
/// One level's scene as the engine loads it: the player, the level's trigger and spawner with
/// three floors, items and obstacle prefabs, a LevelReloader and a Remove_Policeman.
/// </summary>
public class Level
{
	public static readonly Dictionary<string, Type[]> levels = new Dictionary<string, Type[]>
	{
		{ "cave", new[] { typeof(Rebuild), typeof(RebuildNowCave) } },
		{ "bridge", new[] { typeof(Rebuild_bridge), typeof(BridgeSpawner) } },
		{ "citynight", new[] { typeof(Rebuild_CityNight), typeof(CityNightTileSpawner) } },
		{ "desertday", new[] { typeof(Rebuild_desertDay), typeof(RebuildNowRebuild_desertDay) } },
		{ "forest", new[] { typeof(Rebuild_forest), typeof(ForestSpawner) } },
		{ "halowen", new[] { typeof(Rebuild_halowen), typeof(HalowenSpawner) } },
		{ "hotel", new[] { typeof(Rebuild_hotel), typeof(HotelTileSpawner) } },
		{ "ice", new[] { typeof(Rebuild_ice), typeof(IceSpawner) } },
		{ "market", new[] { typeof(market_day), typeof(RebuildNow_market_day) } },
		{ "mountain", new[] { typeof(Rebuild_mountain), typeof(MountainSpawner) } },
		{ "railway", new[] { typeof(railway_day), typeof(RailwaySpawner) } },
	};
	/// <summary>
	/// Each frame moves the player speed times deltaTime, which is 2 units; floors are placed
	/// distance apart.
	/// </summary>
	public const float speed = 20, deltaTime = 0.1f, distance = 50;
	public GameObject player, policeman1, policeman2;
	public GameObject[] floor = new GameObject[3], item = new GameObject[3], obj = new GameObject[3];
	public MonoBehaviour trigger;

	public Level(string name)
	{
		Scene.Clear();
		player = new GameObject("player", new Vector3(0, 0, 0));
		for (int i = 0; i < 3; i++)
		{
			// Floors sit at z 0, 50 and 100, and items half a floor ahead of them at 25, 75 and
			// 125. The prefabs sit at x -2, 0 and 2, and items and prefabs start hidden.
			floor[i] = new GameObject("floor" + i, new Vector3(0, 0, i * distance));
			item[i] = new GameObject("item" + i, new Vector3(0, 1, i * distance + distance / 2));
			obj[i] = new GameObject("obj" + i, new Vector3(i * 2 - 2, 1, 0));
			item[i].SetActive(false);
			obj[i].SetActive(false);
		}
		// The trigger and spawner members are set through dynamic because each level uses its own
		// script types from the table, and the members bind by name at run time.
		trigger = new GameObject("trigger", new Vector3(0, 0, 10)).AddComponent(levels[name][0]);
		((dynamic)trigger).players = player;
		dynamic spawner = new GameObject("spawner", new Vector3(0, 0, 0)).AddComponent(levels[name][1]);
		spawner.floor = floor;
		spawner.item = item;
		spawner.obj = obj;
		spawner.distance = distance;
		LevelReloader reloader = new GameObject("reloader", new Vector3(0, 0, 0)).AddComponent<LevelReloader>();
		// IndexOf gives -1 for a name outside the list, so cave, mountain and forest get 1, 2 and
		// 3, and every other level gets 0.
		reloader.level = Array.IndexOf(new[] { "cave", "mountain", "forest" }, name) + 1;
		policeman1 = new GameObject("policeman1", new Vector3(-1, 0, 20));
		policeman2 = new GameObject("policeman2", new Vector3(1, 0, 20));
		Remove_Policeman remover = new GameObject("remover", new Vector3(0, 0, 0)).AddComponent<Remove_Policeman>();
		remover.policeman1 = policeman1;
		remover.policeman2 = policeman2;
	}

	public void Frame((float x, float y)? click = null)
	{
		Vector3 position = player.transform.position;
		position.z += speed * deltaTime;
		player.transform.position = position;
		Scene.Frame(deltaTime, click);
	}
}
