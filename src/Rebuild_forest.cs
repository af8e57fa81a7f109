/*
 * Marker for ForestSpawner. It sets static Triggered once the player's z reaches its own, then
 * moves ahead so the next hit needs more travel.
 */
using UnityEngine;

public class Rebuild_forest : MonoBehaviour {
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
		position.z += 62.5f;
		transform.position = position;
	}
}
	if(Stage == 1) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
		Vector3 position = transform.position;
		position.z += 62.5f;
		transform.position = position;
}
}
	// Stage 2 jumps 125 instead of 62.5, so starting from z 0 one full cycle ends at 250.
	if(Stage == 2) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
		Vector3 position = transform.position;
		position.z += 125f;
		transform.position = position;
	}
}
}
}
