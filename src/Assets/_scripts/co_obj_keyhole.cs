using UnityEngine;

public class co_obj_keyhole : MonoBehaviour {
	private int stt; // 0. ok, 1: ng

	public GameObject tgt_door_obj;
	public int item_key_idx;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	private void mytouch(){
		Debug.Log ("keyhole!!");

		// need item_master

		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master _smi = tmp_obj_it.GetComponent<item_master>();

		var item_idx = _smi.chk_select_item_idx();

		// Needs the selected item to equal item_key_idx; opens the door once, then stt blocks
		// repeats.
		if ( item_idx != 0 && item_idx == item_key_idx && stt == 0) {
			tgt_door_obj.SendMessage ("dooropen");
			stt = 1;
		}
	}
}
