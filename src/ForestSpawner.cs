/*
 * Recycles forest pieces using the static state in Rebuild_forest. After each raised Triggered,
 * Update does one step: Stage 0 pushes floor[x] ahead, Stage 1 pushes item[x] ahead and activates
 * it, and Stage 2 clones obj[x] and moves x to the next set. It then clears Triggered.
 */
using UnityEngine;

public class ForestSpawner : MonoBehaviour {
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
		if(Rebuild_forest.Stage == 1 && Rebuild_forest.Triggered) {
			Vector3 itemPosition = item[x].transform.position;
			itemPosition.z += distance*2;
			item[x].transform.position = itemPosition;
			item[x].SetActive(true);
			Rebuild_forest.Triggered = false;
			Rebuild_forest.Stage++;
		}
		if(Rebuild_forest.Stage == 0 && Rebuild_forest.Triggered) {
			Vector3 floorPosition = floor[x].transform.position;
			floorPosition.z += distance*2;
			floor[x].transform.position = floorPosition;
			Rebuild_forest.Triggered = false;
			Rebuild_forest.Stage++;
		}
		if(Rebuild_forest.Stage == 2 && Rebuild_forest.Triggered) {
			// The clone keeps the template's x and y but takes the z of the floor piece just
			// moved, so it sits at that piece's depth.
			data = (GameObject)Instantiate(obj[x], new Vector3(obj[x].transform.position.x, obj[x].transform.position.y, floor[x].transform.position.z), Quaternion.identity);
			data.SetActive(true);
			x++;
			Rebuild_forest.Triggered = false;
			Rebuild_forest.Stage = 0;
		}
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
		Rebuild_forest.Triggered = false;
		Rebuild_forest.Stage = 0;
		PlayerPrefs.SetInt("reloads", 0);
		Debug.Log("rest is true");
	}
}
