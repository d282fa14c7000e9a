/*
 * On the first collision with the object named obj_rock_last, stt blocks repeats, and do_clear
 * runs 2 seconds later through item_master.call_do_clear.
 */
using UnityEngine;
public class obj_domino_door : MonoBehaviour {
	private int stt;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void OnCollisionEnter(Collision collision){

		if (stt == 0 && collision.gameObject.name == "obj_rock_last") {

			stt = 1;

			Invoke ("do_clear", 2f);
		}
	}
	//------------------------

	private void do_clear(){
		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master _smi = tmp_obj_it.GetComponent<item_master>();
		_smi.call_do_clear ();

	}

}
