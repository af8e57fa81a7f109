/*
 * Advances ice floor, item and cloned obj pieces one step per trigger raised by Rebuild_ice,
 * reading and updating that class's static Stage and Triggered fields. A reloads value of 1 sends
 * it back to the start.
 */
using UnityEngine;

public class IceSpawner : MonoBehaviour {
	public GameObject[] floor;
	public GameObject[] item;
	public GameObject[] obj;
	private int x;
	private GameObject data;
	public float distance;
	private float temp;
	public void Start () {
		x = 0;
		// temp keeps the starting distance so that reset can restore it.
		temp = distance;
	}
	public void Update () {
		if(Rebuild_ice.Stage == 1 && Rebuild_ice.Triggered) {
			Vector3 itemPosition = item[x].transform.position;
			itemPosition.z += distance*2;
			item[x].transform.position = itemPosition;
			item[x].SetActive(true);
			Rebuild_ice.Triggered = false;
			Rebuild_ice.Stage++;
		}
		if(Rebuild_ice.Stage == 0 && Rebuild_ice.Triggered) {
			Vector3 floorPosition = floor[x].transform.position;
			floorPosition.z += distance*2;
			floor[x].transform.position = floorPosition;
			Rebuild_ice.Triggered = false;
			Rebuild_ice.Stage++;
		}
		if(Rebuild_ice.Stage == 2 && Rebuild_ice.Triggered) {
			data = (GameObject)Instantiate(obj[x], new Vector3(obj[x].transform.position.x, obj[x].transform.position.y, floor[x].transform.position.z), Quaternion.identity);
			data.SetActive(true);
			// x moves on only after all three stages for one index; with three floors, x goes 0,
			// 1, 2 and then wraps to 0.
			x++;
			Rebuild_ice.Triggered = false;
			Rebuild_ice.Stage = 0;
		}
		if(x == floor.Length  && x == item.Length) {
			x = 0;
		}
		if(PlayerPrefs.GetInt("reloads") == 1) {
			reset();
		}
	}
	public void reset() {
		x = 0;
		distance = temp;
		Rebuild_ice.Triggered = false;
		Rebuild_ice.Stage = 0;
		PlayerPrefs.SetInt("reloads", 0);
		Debug.Log("rest is true");
	}
}
