/*
 * Counts five seconds down from load, then deactivates both policeman objects once; stop keeps the
 * deactivation from repeating.
 */
using UnityEngine;

public class Remove_Policeman : MonoBehaviour {
	public GameObject policeman1;
	public GameObject policeman2;
	private float timer = 5;
	private bool stop;
	public Camera cameras;

	public void Start () {

}

	public void Update () {
		if(timer < 0) {
			if(!stop) {
				policeman1.SetActive(false);
				policeman2.SetActive(false);
				stop = true;
			}
		}
		timer -= Time.deltaTime;
	}
}
