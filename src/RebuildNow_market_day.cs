/*
 * Runs the market's floor, item and clone steps in turn, each fired by market_day.Triggered. After
 * the clone step x advances and Stage returns to 0. When reloads is 1, reset puts the index,
 * distance and shared static state back to their start.
 */
using UnityEngine;

public class RebuildNow_market_day : MonoBehaviour {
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
		if(market_day.Stage == 1 && market_day.Triggered) {
			Vector3 itemPosition = item[x].transform.position;
			// distance is added twice, so a distance of 20 moves the item 40 units along z.
			itemPosition.z += distance*2;
			item[x].transform.position = itemPosition;
			item[x].SetActive(true);
			market_day.Triggered = false;
			market_day.Stage++;
		}
		if(market_day.Stage == 0 && market_day.Triggered) {
			Vector3 floorPosition = floor[x].transform.position;
			floorPosition.z += distance*2;
			floor[x].transform.position = floorPosition;
			market_day.Triggered = false;
			market_day.Stage++;
		}
		if(market_day.Stage == 2 && market_day.Triggered) {
			data = (GameObject)Instantiate(obj[x], new Vector3(obj[x].transform.position.x, obj[x].transform.position.y, floor[x].transform.position.z), Quaternion.identity);
			data.SetActive(true);
			x++;
			market_day.Triggered = false;
			market_day.Stage = 0;
		}
		if(x == floor.Length  && x == item.Length) {
			x = 0;
		}
		// This check runs every frame after the stage steps, so a reload seen here clears any step
		// that fired in the same frame.
		if(PlayerPrefs.GetInt("reloads") == 1) {
			reset();
		}
	}
	public void reset() {
		x = 0;
		distance = temp;
		market_day.Triggered = false;
		market_day.Stage = 0;
		PlayerPrefs.SetInt("reloads", 0);
		Debug.Log("rest is true");
	}
}
