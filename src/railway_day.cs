/*
 * Moves ahead each time it fires, by 63.175 units in Stages 0 and 1 and by 126.35 in Stage 2, so
 * the player has to travel that far before the next raise.
 */
using UnityEngine;

/// <summary>
/// Trigger for RailwaySpawner; Triggered is raised each time the player reaches it.
/// </summary>
public class railway_day : MonoBehaviour {
	public GameObject players;
	public static bool Triggered;
	/// <summary>
	/// Only read here; RailwaySpawner increments Stage after each step and sets it back to 0 after
	/// the clone step.
	/// </summary>
	public static int Stage;


public void Start () {

}

	public void Update () {
		if(Stage == 0) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
	Vector3 position = transform.position;
	position.z += 63.175f;
	transform.position = position;
}
}
	if(Stage == 1) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
	Vector3 position = transform.position;
	position.z += 63.175f;
	transform.position = position;
}
}
	if(Stage == 2) {
	if(players.gameObject.transform.position.z - transform.position.z >= 0) {
		Triggered = true;
	Vector3 position = transform.position;
	position.z += 126.35f;
	transform.position = position;
}
}
}
}
