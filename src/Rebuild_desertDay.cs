/*
 * Watches the player's z. When the player is at or past the marker, it sets static Triggered and
 * moves 85.2575 units ahead, or 170.515 in Stage 2.
 */
using UnityEngine;

public class Rebuild_desertDay : MonoBehaviour {
	public GameObject players;
	public static bool Triggered;
	public static int Stage;

	public void Start () {

}

	public void Update () {
		// Stage is not changed here, so only one of the three branches runs per frame.
		if(Stage == 0) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
	Vector3 position = transform.position;
	position.z += 85.2575f;
	transform.position = position;
}
}
	if(Stage == 1) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
	Vector3 position = transform.position;
	position.z += 85.2575f;
	transform.position = position;
}
}
	if(Stage == 2) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
	Vector3 position = transform.position;
	position.z += 170.515f;
	transform.position = position;
}
}
}
}
