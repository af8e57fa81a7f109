/*
 * Cycles mountain floor, item and obj pieces through Stages 0, 1 and 2 whenever Rebuild_mountain
 * raises Triggered, consuming the flag each time. Because the stage and flag are static, every
 * spawner and marker using Rebuild_mountain shares them.
 */
using UnityEngine;

public class MountainSpawner : MonoBehaviour {
	public GameObject[] floor;
	public GameObject[] item;
	public GameObject[] obj;
	private int x;
	private GameObject data;
	public float distance;
	private float temp;
	public void Start () {
		x = 0;
		temp = distance;
	}
	public void Update () {
		if(Rebuild_mountain.Stage == 1 && Rebuild_mountain.Triggered) {
			Vector3 itemPosition = item[x].transform.position;
			itemPosition.z += distance*2;
			item[x].transform.position = itemPosition;
			item[x].SetActive(true);
			Rebuild_mountain.Triggered = false;
			Rebuild_mountain.Stage++;
		}
		if(Rebuild_mountain.Stage == 0 && Rebuild_mountain.Triggered) {
			Vector3 floorPosition = floor[x].transform.position;
			floorPosition.z += distance*2;
			floor[x].transform.position = floorPosition;
			Rebuild_mountain.Triggered = false;
			Rebuild_mountain.Stage++;
		}
		if(Rebuild_mountain.Stage == 2 && Rebuild_mountain.Triggered) {
			// The spawned copy takes its x and y from the template and its z from floor[x], which
			// Stage 0 already pushed ahead.
			data = (GameObject)Instantiate(obj[x], new Vector3(obj[x].transform.position.x, obj[x].transform.position.y, floor[x].transform.position.z), Quaternion.identity);
			data.SetActive(true);
			x++;
			Rebuild_mountain.Triggered = false;
			Rebuild_mountain.Stage = 0;
		}
		if(x == floor.Length && x == item.Length) {
			x = 0;
		}
		if(PlayerPrefs.GetInt("reloads") == 1) {
			reset();
		}
	}
	/// <summary>
	/// Returns to the first set and to Stage 0 and clears Triggered, so the next marker hit moves
	/// floor[0]. Writing 0 to reloads stops reset from repeating every frame.
	/// </summary>
	public void reset() {
		x = 0;
		distance = temp;
		Rebuild_mountain.Triggered = false;
		Rebuild_mountain.Stage = 0;
		PlayerPrefs.SetInt("reloads", 0);
		Debug.Log("reset is true");
	}
}
