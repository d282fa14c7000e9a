/*
 * In-stage menu buttons: show and hide the help panel, open a hint address, and retry, which shows
 * the loading image and reloads the current level by name. Each click first plays the sound on the
 * sound_click_item object.
 */
using UnityEngine;

using UnityEngine.UI;

public class myui : MonoBehaviour {

	private scene_master _sm;

	GameObject btn_eff_help;
	GameObject img_loading;

	// Use this for initialization
	void Start () {
		// Both objects are found while still active and then hidden; the stored references let the
		// click handlers reach them later.
		btn_eff_help = GameObject.Find ("btn_eff_help");
		btn_eff_help.gameObject.SetActive(false);

		img_loading = GameObject.Find ("img_loading");
		img_loading.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void click_help(){
		sound_click ();
		btn_eff_help.SetActive (true);
	}

	public void click_help_close(){
		sound_click ();
		btn_eff_help.SetActive (false);
	}
	public void click_hint(){
		sound_click ();
		Application.OpenURL ("http://garbelia.example/app.php?code=hakairoom");
	}
	public void click_retry(){
		sound_click ();


		img_loading.gameObject.SetActive(true);
		Application.LoadLevel(Application.loadedLevelName);
	}

	private void sound_click(){
		GameObject soundobj_items = GameObject.Find("sound_click_item");
		soundobj_items.SendMessage ("play_sound");

	}
}
