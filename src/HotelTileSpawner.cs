/*
 * Moves hotel pieces forward in a three-step cycle driven by Rebuild_hotel's static Triggered flag
 * and RebuildStage counter. Stage 0 moves floor[x] ahead by twice distance, and stage 1 does the
 * same to item[x] and shows it. Stage 2 clones obj[x] at that floor's z. Clearing Triggered after
 * each step stops one signal from running several steps.
 */
using UnityEngine;

[System.Serializable]
public class HotelTileSpawner : MonoBehaviour
{
	public GameObject[] floor;
	public GameObject[] item;
	public GameObject[] obj;
	private int x;
	private GameObject data;
	public float distance;
	private bool firsttime = true;
	private float temp;

	public virtual void Start()
	{
		x = 0;
		temp = distance;
	}

	public virtual void Update()
	{
		if (Rebuild_hotel.RebuildStage == 1 && Rebuild_hotel.Triggered)
		{
			Vector3 itemPosition = item[x].transform.position;
			itemPosition.z = item[x].transform.position.z + distance * 2;
			item[x].transform.position = itemPosition;
			item[x].SetActive(true);
			Rebuild_hotel.Triggered = false;
			Rebuild_hotel.RebuildStage++;
		}

		if (Rebuild_hotel.RebuildStage == 0 && Rebuild_hotel.Triggered)
		{
			Vector3 floorPosition = floor[x].transform.position;
			floorPosition.z = floor[x].transform.position.z + distance * 2;
			floor[x].transform.position = floorPosition;
			Rebuild_hotel.Triggered = false;
			Rebuild_hotel.RebuildStage++;
		}

		if (Rebuild_hotel.RebuildStage == 2 && Rebuild_hotel.Triggered)
		{
			data = (GameObject)Object.Instantiate(obj[x], new Vector3(obj[x].transform.position.x, obj[x].transform.position.y, floor[x].transform.position.z), Quaternion.identity);
			data.SetActive(true);
			// Only this step advances the index, so the floor, item and obj entries that share an
			// index are handled as one set.
			x++;
			Rebuild_hotel.Triggered = false;
			Rebuild_hotel.RebuildStage = 0;
		}

		// With three floors and three items, x goes 0, 1, 2, 3 and is then set back to 0.
		if (x == floor.Length && x == item.Length)
		{
			x = 0;
		}

		if (PlayerPrefs.GetInt("reloads") == 1)
		{
			reset();
		}
	}

	public virtual void reset()
	{
		x = 0;
		// Restores the distance captured in Start and clears the shared stage and flag, so the
		// cycle starts again at stage 0.
		distance = temp;
		Rebuild_hotel.Triggered = false;
		Rebuild_hotel.RebuildStage = 0;
		PlayerPrefs.SetInt("reloads", 0);
		Debug.Log("rest is true");
	}
}
