using UnityEngine;

public class btn_script : MonoBehaviour {

	private scene_master _sm;

	public int my_idx;

	// Use this for initialization
	void Start () {
		GameObject tmp_obj = GameObject.Find ("scene_master");
		_sm = tmp_obj.GetComponent<scene_master> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Moves the selmark highlight onto this button and records my_idx as the selected item in
	/// scene_master.
	/// </summary>
	public void myclick(){
		Debug.Log ("Clicked.");

		// sound
		GameObject soundobj_items = GameObject.Find("sound_click_item");
		soundobj_items.SendMessage ("play_sound");

		// 置き換え
		GameObject tmp_obj = GameObject.Find ("selmark");
		tmp_obj.transform.position = this.transform.position;

		_sm.select_item_btn_idx = my_idx;
	}
}
