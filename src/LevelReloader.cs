/*
 * Draws a Reload button that loads the scene chosen by level (1, 2 or 3; other values do nothing)
 * and sets reloads to 1 so the spawners reset.
 */
using UnityEngine;

public class LevelReloader : MonoBehaviour {
		public int level;

	public void Start () {
	}

	public void Update () {

	}

	public void OnGUI() {
		if(GUI.Button(new Rect(10, 10, 50, 50), "Reload")) {
			if(level == 2) {
			Application.LoadLevel("level_mountain");
			PlayerPrefs.SetInt("reloads", 1);
			} else if(level == 1) {
				Application.LoadLevel("mainScn");
				PlayerPrefs.SetInt("reloads", 1);
			} else if(level == 3) {
				Application.LoadLevel("level_forest");
				PlayerPrefs.SetInt("reloads", 1);
			}
		}
			
	}
}
