/*
 * A pressure switch. The first collision of any kind moves it 0.2 along x over 2 seconds, then
 * sends do_open to the object named door; do_move has a do_open handler.
 */
using UnityEngine;
using System.Collections;

public class obj_door_switch_st4 : MonoBehaviour {
	
	private int stt;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void OnCollisionEnter(Collision collision){
		if (stt == 0) {
			Hashtable table = new Hashtable ();

			table.Add ("x", 0.2);

			table.Add ("time", 2f);
			table.Add ("delay", 0f);

			table.Add ("oncomplete", "do_door_open");
			table.Add ("oncompletetarget",gameObject);
			
			iTween.MoveBy (gameObject, table);
			stt = 1;
		}
	}

	private void do_door_open(){
		GameObject tmp_door = GameObject.Find ("door");
		tmp_door.SendMessage ("do_open");
	}
}
