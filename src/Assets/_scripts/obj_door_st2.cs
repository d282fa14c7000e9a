/*
 * Works like obj_door but opens only with item 2 selected. Touching it moves the parent to world x
 * 1 over 3 seconds after a 0.3 second delay, once.
 */
using UnityEngine;
using System.Collections;
public class obj_door_st2 : MonoBehaviour {
	private int stt;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	private void mytouch(){
		Debug.Log ("yhaa!!");

		// アイテム
		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master _smi = tmp_obj_it.GetComponent<item_master>();

		var item_idx = _smi.chk_select_item_idx ();
		if (item_idx == 2 && stt == 0) {
			Hashtable table = new Hashtable ();

			table.Add ("x", 1);
			table.Add ("time", 3f);
			table.Add ("delay", 0.3f);
			table.Add ("oncomplete", "do_clear");
			// The completion goes to this object rather than the moving parent, so do_clear here
			// reports the clear through item_master.
			table.Add ("oncompletetarget",gameObject);

			stt = 1;

			iTween.MoveTo(gameObject.transform.parent.gameObject, table);
		}
	}

	//----------------- next scene


	private void do_clear(){
		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master _smi = tmp_obj_it.GetComponent<item_master>();
		_smi.call_do_clear ();
	}
}
