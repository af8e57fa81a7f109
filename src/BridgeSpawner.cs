/*
 * Moves bridge floor and item objects forward and clones obj templates, one step each time
 * Rebuild_bridge raises its static Triggered. Update runs the step for the current static Stage (0
 * floor, 1 item, 2 clone), then clears Triggered and advances Stage, so the marker and this
 * spawner take turns.
 */
using UnityEngine;

public class BridgeSpawner : MonoBehaviour {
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
		if(Rebuild_bridge.Stage == 1 && Rebuild_bridge.Triggered) {
			Vector3 itemPosition = item[x].transform.position;
			// The move is twice distance, so with distance 30 the item's z grows by 60.
			itemPosition.z += distance*2;
			item[x].transform.position = itemPosition;
			item[x].SetActive(true);
			Rebuild_bridge.Triggered = false;
			Rebuild_bridge.Stage++;
		}
		if(Rebuild_bridge.Stage == 0 && Rebuild_bridge.Triggered) {
			Vector3 floorPosition = floor[x].transform.position;
			floorPosition.z += distance*2;
			floor[x].transform.position = floorPosition;
			Rebuild_bridge.Triggered = false;
			Rebuild_bridge.Stage++;
		}
		if(Rebuild_bridge.Stage == 2 && Rebuild_bridge.Triggered) {
			data = (GameObject)Instantiate(obj[x], new Vector3(obj[x].transform.position.x, obj[x].transform.position.y, floor[x].transform.position.z), Quaternion.identity);
			data.SetActive(true);
			x++;
			Rebuild_bridge.Triggered = false;
			Rebuild_bridge.Stage = 0;
		}
		// x returns to 0 only when it equals both array lengths, and obj is indexed by the same x,
		// so all three arrays need at least that many entries.
		if(x == floor.Length && x == item.Length) {
			x = 0;
		}
		if(PlayerPrefs.GetInt("reloads") == 1) {
			reset();
		}
	}
	public void reset() {
		x = 0;
		distance = temp;
		Rebuild_bridge.Triggered = false;
		Rebuild_bridge.Stage = 0;
		PlayerPrefs.SetInt("reloads", 0);
		Debug.Log("rest is true");
	}
}
