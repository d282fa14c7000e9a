/*
 * Opens once. dooropen, sent by air_dai or co_obj_keyhole, moves the object by its nonzero
 * configured offsets over 5 seconds after a 0.3 second delay. stt stays 1 afterwards, so later
 * calls do nothing. When the move ends, do_clear calls item_master.call_do_clear.
 */
using UnityEngine;
using System.Collections;

public class co_obj_door : MonoBehaviour {
	private int stt; // 0. no use, 1 use

	public float open_move_y;
	public float open_move_x;
	public float open_move_z;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void dooropen(){
		Debug.Log ("dooropen!!");

		if (stt == 0) {
			Hashtable table = new Hashtable ();

			if (open_move_y != 0) {
				table.Add ("y", open_move_y);
			}
			if (open_move_x != 0) {
				table.Add ("x", open_move_x);
			}
			if (open_move_z != 0) {
				table.Add ("z", open_move_z);
			}

			table.Add ("time", 5f);
			table.Add ("delay", 0.3f);
			table.Add ("oncomplete", "do_clear");
			table.Add ("oncompletetarget",gameObject);

			iTween.MoveBy(gameObject, table);
			stt = 1;
		}

	}

	//----------------- next scene


	private void do_clear(){
		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master _smi = tmp_obj_it.GetComponent<item_master>();
		_smi.call_do_clear ();
	}
}
