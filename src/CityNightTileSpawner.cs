/*
 * Moves level pieces ahead of the player in three steps, one for each time Rebuild_CityNight
 * raises its static nowCitynight flag. Stage 0 moves floor[x] forward, stage 1 moves and shows
 * item[x], and stage 2 clones obj[x] at that floor's depth and advances x. Each step clears the
 * flag, so one signal does exactly one step.
 */
using UnityEngine;

[System.Serializable]
public class CityNightTileSpawner : MonoBehaviour
{
	public GameObject[] floor;
	public GameObject[] item;
	public GameObject[] obj;
	private int x;
	private GameObject data;
	public float distance;
	/// <summary>
	/// Value of distance taken in Start, so reset can restore it.
	/// </summary>
	private float temp;

	public virtual void Start()
	{
		x = 0;
		temp = distance;
	}

	public virtual void Update()
	{
		if (Rebuild_CityNight.RebuildStage == 1 && Rebuild_CityNight.nowCitynight)
		{
			Vector3 itemPosition = item[x].transform.position;
			// Adds twice distance on z. With distance 65 the item jumps 130 units.
			itemPosition.z = item[x].transform.position.z + distance * 2;
			item[x].transform.position = itemPosition;
			item[x].SetActive(true);
			Rebuild_CityNight.nowCitynight = false;
			Rebuild_CityNight.RebuildStage++;
		}

		if (Rebuild_CityNight.RebuildStage == 0 && Rebuild_CityNight.nowCitynight)
		{
			Vector3 floorPosition = floor[x].transform.position;
			floorPosition.z = floor[x].transform.position.z + distance * 2;
			floor[x].transform.position = floorPosition;
			Rebuild_CityNight.nowCitynight = false;
			Rebuild_CityNight.RebuildStage++;
		}

		if (Rebuild_CityNight.RebuildStage == 2 && Rebuild_CityNight.nowCitynight)
		{
			// The copy keeps the template's x and y but takes z from floor[x], which stage 0
			// already moved.
			data = (GameObject)Object.Instantiate(obj[x], new Vector3(obj[x].transform.position.x, obj[x].transform.position.y, floor[x].transform.position.z), Quaternion.identity);
			data.SetActive(true);
			x++;
			Rebuild_CityNight.nowCitynight = false;
			Rebuild_CityNight.RebuildStage = 0;
		}

		if (x == floor.Length && x == item.Length)
		{
			x = 0;
		}

		// Checked every frame. reset writes the key back to 0, so one request triggers one reset.
		if (PlayerPrefs.GetInt("reloads") == 1)
		{
			reset();
		}
	}

	public virtual void reset()
	{
		x = 0;
		distance = temp;
		Rebuild_CityNight.nowCitynight = false;
		Rebuild_CityNight.RebuildStage = 0;
		PlayerPrefs.SetInt("reloads", 0);
		Debug.Log("rest is true");
	}
}
