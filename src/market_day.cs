/*
 * Marker for the market spawner. When the player's z reaches its own, it raises static Triggered
 * and moves forward 37.8675 units, or 75.735 in Stage 2.
 */
using UnityEngine;

public class market_day : MonoBehaviour {
	public GameObject players;
	public static bool Triggered;
	public static int Stage;

	public void Start () {

}

	public void Update () {
		if(Stage == 0) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
	Vector3 position = transform.position;
	position.z += 37.8675f;
	transform.position = position;
}
}
	if(Stage == 1) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
	Vector3 position = transform.position;
	position.z += 37.8675f;
	transform.position = position;
}
}
	// Starting from z 0, one cycle moves the marker to 37.8675, then 75.735, then 151.47.
	if(Stage == 2) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
	Vector3 position = transform.position;
	position.z += 75.735f;
	transform.position = position;
}
}
}
}
