/*
 * Marker that compares its z with the player's each frame. Once the player reaches it, it sets the
 * static Triggered for BridgeSpawner and jumps ahead.
 */
using UnityEngine;

public class Rebuild_bridge : MonoBehaviour {
public GameObject players;
	public static bool Triggered;
	public static int Stage;

public void Start () {

}

public void Update () {
	
	if(Stage == 0) {
	// Starting at z 100, the marker goes to 162.905, then 225.81, then 351.62 over one cycle of
	// Stages 0, 1 and 2.
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
		Vector3 position = transform.position;
		position.z += 62.905f;
		transform.position = position;
	}
}
	if(Stage == 1) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
		Vector3 position = transform.position;
		position.z += 62.905f;
		transform.position = position;
}
}
	if(Stage == 2) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
		Vector3 position = transform.position;
		position.z += 125.81f;
		transform.position = position;
	}
}
}
}
