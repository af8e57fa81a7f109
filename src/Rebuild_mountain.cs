/*
 * Sets static Triggered for MountainSpawner whenever the player reaches or passes this marker's z,
 * then moves the marker 82.901474 units forward, or 165.80295 in Stage 2.
 */
using UnityEngine;

public class Rebuild_mountain : MonoBehaviour {
	public GameObject players;
	public static bool Triggered;
	public static int Stage;

	public void Start () {

}

public void Update () {
	
	if(Stage == 0) {
	// The marker moves at most one step per frame, so a player far past it sets Triggered again on
	// the following frames.
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
		Vector3 position = transform.position;
		position.z += 82.901474f;
		transform.position = position;
	}
}
	if(Stage == 1) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
		Vector3 position = transform.position;
		position.z += 82.901474f;
		transform.position = position;
}
}
	if(Stage == 2) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
		Vector3 position = transform.position;
		position.z += 165.80295f;
		transform.position = position;
	}
}
}
}
