/*
 * Acts as a moving trigger line. When the player's z reaches this object's z, it sets the static
 * nowCitynight flag for CityNightTileSpawner and jumps forward by 130, 65 or 131 units. The jump
 * size depends on RebuildStage, which the spawner advances.
 */
using UnityEngine;

[System.Serializable]
public class Rebuild_CityNight : MonoBehaviour
{
	public GameObject players;
	[System.NonSerialized]
	public static bool nowCitynight;
	[System.NonSerialized]
	public static int RebuildStage;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Example: marker at z 100 in stage 0. The player reaches 100, the flag is set, and the
		// marker moves to 230, so it stays idle until the player gets there.
		if (RebuildStage == 0 && players.transform.position.z >= transform.position.z)
		{
			nowCitynight = true;
			Vector3 position = transform.position;
			position.z = transform.position.z + 130;
			transform.position = position;
			Debug.Log("first move : " + transform.position.z);
		}

		if (RebuildStage == 1 && players.transform.position.z >= transform.position.z)
		{
			nowCitynight = true;
			Vector3 position = transform.position;
			position.z = transform.position.z + 65;
			transform.position = position;
			Debug.Log("second move : " + transform.position.z);
		}

		if (RebuildStage == 2 && players.transform.position.z >= transform.position.z)
		{
			nowCitynight = true;
			Vector3 position = transform.position;
			position.z = transform.position.z + 131;
			transform.position = position;
			Debug.Log("3rd move : " + transform.position.z);
		}
	}
}
