/*
 * Works through a three-step cycle per index driven by Rebuild_halowen's static Stage and
 * Triggered: first the floor piece moves, then the item moves and shows, then a copy of obj[x] is
 * spawned. The cycle restarts from index 0 after a reload.
 */
using UnityEngine;

public class HalowenSpawner : MonoBehaviour {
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
		// Each branch clears Triggered, so although Stage 1 is tested before Stage 0, at most one
		// step runs per frame.
		if(Rebuild_halowen.Stage == 1 && Rebuild_halowen.Triggered) {
			Vector3 itemPosition = item[x].transform.position;
			itemPosition.z += distance*2;
			item[x].transform.position = itemPosition;
			item[x].SetActive(true);
			Rebuild_halowen.Triggered = false;
			Rebuild_halowen.Stage++;
		}
		if(Rebuild_halowen.Stage == 0 && Rebuild_halowen.Triggered) {
			Vector3 floorPosition = floor[x].transform.position;
			floorPosition.z += distance*2;
			floor[x].transform.position = floorPosition;
			Rebuild_halowen.Triggered = false;
			Rebuild_halowen.Stage++;
		}
		if(Rebuild_halowen.Stage == 2 && Rebuild_halowen.Triggered) {
			data = (GameObject)Instantiate(obj[x], new Vector3(obj[x].transform.position.x, obj[x].transform.position.y, floor[x].transform.position.z), Quaternion.identity);
			data.SetActive(true);
			x++;
			Rebuild_halowen.Triggered = false;
			Rebuild_halowen.Stage = 0;
		}
		if(x == floor.Length  && x == item.Length) {
			x = 0;
		}
		// LevelReloader sets reloads to 1 from its Reload button; reset writes 0 back, so this
		// runs once per reload.
		if(PlayerPrefs.GetInt("reloads") == 1) {
			reset();
		}
	}
	public void reset() {
		x = 0;
		distance = temp;
		Rebuild_halowen.Triggered = false;
		Rebuild_halowen.Stage = 0;
		PlayerPrefs.SetInt("reloads", 0);
		Debug.Log("rest is true");
	}
}
