/*
 * Moves this marker forward each time the player reaches its depth, and sets a shared static flag
 * for other scripts to read.
 */
using UnityEngine;

[System.Serializable]
public class Rebuild : MonoBehaviour{
	public GameObject players;
	[System.NonSerialized]
	public static bool now = false;
	public void Start(){
	}
	public void Update(){
		if (players.transform.position.z >= transform.position.z){
			now = true;
			Vector3 position = transform.position;
			// For example, a marker at z 0 that the player passes moves to z 145.
			position.z += 145;
			transform.position = position;
		}
	}
}
