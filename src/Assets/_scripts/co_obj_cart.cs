/*
 * A target that moves along its configured axes each time a switch sends myaction, alternating
 * direction each time. With open_move_y 2, the first call moves y by +2 and the next by -2. stt
 * blocks new calls until the move ends; action_fin then clears it and sends move_tgt_end back to
 * the stored switch.
 */
using UnityEngine;
using System.Collections;

public class co_obj_cart : MonoBehaviour {
	private int stt; // 0. no use, 1 use

	// 0, up , 1: down
	private int my_stt;

	public float open_move_y;
	public float open_move_x;
	public float open_move_z;

	public float move_time = 10f;

	private GameObject my_switch;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	private void myaction(GameObject switch_obj){
		Debug.Log ("action!!!!");

		if (stt == 0) {
			my_switch = switch_obj;
			Hashtable table = new Hashtable ();

			var tmp_dir = 1;
			if (my_stt == 1) {
				my_stt = 0;
				tmp_dir = -1;
			} else {
				my_stt = 1;
			}

			// Zero axes are left out of the table, so only configured axes move.
			if (open_move_y != 0) {
				table.Add ("y", open_move_y*tmp_dir);
			}
			if (open_move_x != 0) {
				table.Add ("x", open_move_x*tmp_dir);
			}
			if (open_move_z != 0) {
				table.Add ("z", open_move_z*tmp_dir);
			}

			table.Add ("time", move_time);
			table.Add ("delay", 0f);
			table.Add ("oncomplete", "action_fin");
			table.Add ("oncompletetarget",gameObject);

			iTween.MoveBy(gameObject, table);
			stt = 1;
		}

	}

	private void action_fin(){
		Debug.Log ("finnnnn!!!!");
		stt = 0;

		my_switch.gameObject.SendMessage ("move_tgt_end");
	}



}
