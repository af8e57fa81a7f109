/*
 * One trigger from Rebuild_desertDay either moves a single piece forward along z or clones a
 * single obj. After the clone, x advances, so the next cycle handles the next set of pieces. At
 * the end of the arrays x wraps to 0, and a PlayerPrefs reloads flag restarts the whole cycle.
 */
using UnityEngine;

/// <summary>
/// Same three-step cycle as the other spawners, driven by Rebuild_desertDay.Stage and Triggered.
/// </summary>
[System.Serializable]
public class RebuildNowRebuild_desertDay : MonoBehaviour
{
	public GameObject[] floor;
	public GameObject[] item;
	public GameObject[] obj;
	private int x;
	private GameObject data;
	public float distance;
	private bool firsttime = true;
	/// <summary>
	/// Start copies distance here, and reset copies it back.
	/// </summary>
	private float temp;

	public virtual void Start()
	{
		x = 0;
		temp = distance;
	}

	public virtual void Update()
	{
		if (Rebuild_desertDay.Stage == 1 && Rebuild_desertDay.Triggered)
		{
			Vector3 itemPosition = item[x].transform.position;
			// Twice distance ahead of the item's current z. For example, distance 50 moves it from
			// 200 to 300.
			itemPosition.z = item[x].transform.position.z + distance * 2;
			item[x].transform.position = itemPosition;
			item[x].SetActive(true);
			Rebuild_desertDay.Triggered = false;
			Rebuild_desertDay.Stage++;
		}

		if (Rebuild_desertDay.Stage == 0 && Rebuild_desertDay.Triggered)
		{
			Vector3 floorPosition = floor[x].transform.position;
			floorPosition.z = floor[x].transform.position.z + distance * 2;
			floor[x].transform.position = floorPosition;
			Rebuild_desertDay.Triggered = false;
			Rebuild_desertDay.Stage++;
		}

		if (Rebuild_desertDay.Stage == 2 && Rebuild_desertDay.Triggered)
		{
			// Uses floor[x]'s z, which was already moved in stage 0, so the clone lands beside
			// that floor.
			data = (GameObject)Object.Instantiate(obj[x], new Vector3(obj[x].transform.position.x, obj[x].transform.position.y, floor[x].transform.position.z), Quaternion.identity);
			data.SetActive(true);
			x++;
			Rebuild_desertDay.Triggered = false;
			Rebuild_desertDay.Stage = 0;
		}

		// x is reset only when it equals the length of both floor and item.
		if (x == floor.Length && x == item.Length)
		{
			x = 0;
		}

		// reset sets reloads back to 0, so a single request resets only once.
		if (PlayerPrefs.GetInt("reloads") == 1)
		{
			reset();
		}
	}

	public virtual void reset()
	{
		x = 0;
		distance = temp;
		Rebuild_desertDay.Triggered = false;
		Rebuild_desertDay.Stage = 0;
		PlayerPrefs.SetInt("reloads", 0);
		Debug.Log("rest is true");
	}
}
