/*
 * Checks each frame whether the player's z has reached its own. When it has, the marker moves
 * 57.375 units ahead, or 114.75 in Stage 2, so it fires again only once the player gets there.
 */
using UnityEngine;

/// <summary>
/// Trigger that jumps ahead when the player reaches it and raises Triggered for HalowenSpawner.
/// </summary>
public class Rebuild_halowen : MonoBehaviour {
	public GameObject players;
	public static bool Triggered;
	/// <summary>
	/// Read here but advanced and reset by HalowenSpawner. Triggered stays true until that spawner
	/// consumes it.
	/// </summary>
	public static int Stage;

	public void Start () {

}

public void Update () {
	
	if(Stage == 0) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
		Vector3 position = transform.position;
		position.z += 57.375f;
		transform.position = position;
	}
}
	if(Stage == 1) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
		Vector3 position = transform.position;
		position.z += 57.375f;
		transform.position = position;
}
}
	if(Stage == 2) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
		Vector3 position = transform.position;
		position.z += 114.75f;
		transform.position = position;
	}
}
}
}
