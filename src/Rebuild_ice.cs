/*
 * Marker for IceSpawner. It sets static Triggered when the player reaches its z and then moves
 * 48.6 units ahead, or 97.2 units in Stage 2.
 */
using UnityEngine;

public class Rebuild_ice : MonoBehaviour {
	public GameObject players;
	public static bool Triggered;
	public static int Stage;

public void Start () {

}

public void Update () {
	
	if(Stage == 0) {
	// The test is >= 0, so a player exactly at the marker's z counts; starting from z 10, the
	// marker moves to 58.6.
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
		Vector3 position = transform.position;
		position.z += 48.6f;
		transform.position = position;
	}
}
	if(Stage == 1) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
		Vector3 position = transform.position;
		position.z += 48.6f;
		transform.position = position;
}
}
	if(Stage == 2) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
		Vector3 position = transform.position;
		position.z += 97.2f;
		transform.position = position;
	}
}
}
}
