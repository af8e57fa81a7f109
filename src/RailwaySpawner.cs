/*
 * Moves railway floor and item pieces ahead and spawns obj copies, one step per raise of
 * railway_day.Triggered. The step chosen follows railway_day.Stage, which this class increments
 * and, after the clone step, sets back to 0.
 */
using UnityEngine;

public class RailwaySpawner : MonoBehaviour {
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
		// With distance 25 and item z at 40, this branch puts the item at 90 and activates it.
		if(railway_day.Stage == 1 && railway_day.Triggered) {
			Vector3 itemPosition = item[x].transform.position;
			itemPosition.z += distance*2;
			item[x].transform.position = itemPosition;
			item[x].SetActive(true);
			railway_day.Triggered = false;
			railway_day.Stage++;
		}
		if(railway_day.Stage == 0 && railway_day.Triggered) {
			Vector3 floorPosition = floor[x].transform.position;
			floorPosition.z += distance*2;
			floor[x].transform.position = floorPosition;
			railway_day.Triggered = false;
			railway_day.Stage++;
		}
		if(railway_day.Stage == 2 && railway_day.Triggered) {
			data = (GameObject)Instantiate(obj[x], new Vector3(obj[x].transform.position.x, obj[x].transform.position.y, floor[x].transform.position.z), Quaternion.identity);
			data.SetActive(true);
			x++;
			railway_day.Triggered = false;
			railway_day.Stage = 0;
		}
		// x == floor.Length == item.Length means every set has been used, so indexing restarts at
		// 0.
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
		railway_day.Triggered = false;
		railway_day.Stage = 0;
		PlayerPrefs.SetInt("reloads", 0);
		Debug.Log("rest is true");
	}
}
