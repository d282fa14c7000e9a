/*
 * do_open, the message obj_door_switch_st4 sends to an object named door, slides this object 1.5
 * along x over 3 seconds after a 0.3 second delay, then calls item_master.call_do_clear when done.
 */
using UnityEngine;
using System.Collections;
public class do_move : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	private void do_open(){

		Hashtable table = new Hashtable ();

		table.Add ("x", 1.5);
		table.Add ("time", 3f);
		table.Add ("delay", 0.3f);
		table.Add ("oncomplete", "do_clear");
		table.Add ("oncompletetarget",gameObject);

		iTween.MoveBy(gameObject, table);

	}


	//----------------- next scene


	private void do_clear(){
		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master _smi = tmp_obj_it.GetComponent<item_master>();
		_smi.call_do_clear ();
	}
}
