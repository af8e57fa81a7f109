/*
 * Waits for the Rebuild flag, then moves the next floor and item pair forward by distance and
 * spawns that slot's object at the floor's new depth, cycling through the arrays; a stored reloads
 * preference restarts the cycle.
 */
using UnityEngine;

[System.Serializable]
public class RebuildNowCave : MonoBehaviour{
	public GameObject[] floor;
	public GameObject[] item;
	public GameObject[] obj;
	private int x = 0,num;
	private GameObject data;
	public float distance ;
	private float temp;
	public void Start(){
		x = 0;
		// Keeps the inspector distance so reset can restore it.
		temp = distance;
	}
	public void Update(){
		if(Rebuild.now){
			Vector3 floorPosition = floor[x].transform.position;
			floorPosition.z += distance;
			floor[x].transform.position = floorPosition;
			
			Vector3 itemPosition = item[x].transform.position;
			itemPosition.z += distance;
			item[x].transform.position = itemPosition;
			
			data = (GameObject)Instantiate(obj[x],new Vector3((obj[x].transform.position.x),(obj[x].transform.position.y),floor[x].transform.position.z),Quaternion.identity);
			
			x++;
			// Clearing the flag means each trigger advances only one slot.
			Rebuild.now = false;
		}
		if (x == floor.Length && x == item.Length)
						x = 0;

		// reset writes 0 back, so the preference causes one reset per setting.
		if (PlayerPrefs.GetInt ("reloads") == 1)
			reset ();
	}
	public virtual void reset(){
		x = 0;
		distance = temp;
		Rebuild.now = false;
		PlayerPrefs.SetInt ("reloads",0);
		Debug.Log ("reset is true");
	}
}
