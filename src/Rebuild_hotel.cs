/*
 * Raises the static Triggered flag read by HotelTileSpawner whenever the player's z reaches this
 * object's z, then moves itself ahead. RebuildStage, advanced by the spawner, chooses the step
 * size.
 */
using UnityEngine;

[System.Serializable]
public class Rebuild_hotel : MonoBehaviour
{
	public GameObject players;
	[System.NonSerialized]
	public static bool Triggered;
	[System.NonSerialized]
	public static int RebuildStage;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Moving the marker ahead as it fires stops it firing again next frame; the spawner clears
		// Triggered.
		if (RebuildStage == 0 && players.transform.position.z >= transform.position.z)
		{
			Triggered = true;
			Vector3 position = transform.position;
			position.z = transform.position.z + 36.0275f;
			transform.position = position;
		}

		if (RebuildStage == 1 && players.transform.position.z >= transform.position.z)
		{
			Triggered = true;
			Vector3 position = transform.position;
			position.z = transform.position.z + 36.0275f;
			transform.position = position;
		}

		// This step is twice the other two, so one full cycle moves the marker 144.11 units.
		if (RebuildStage == 2 && players.transform.position.z >= transform.position.z)
		{
			Triggered = true;
			Vector3 position = transform.position;
			position.z = transform.position.z + 72.055f;
			transform.position = position;
		}
	}
}
