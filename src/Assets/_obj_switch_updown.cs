/*
 * Pushes a switch in, tells a target, and waits for the target to report back before the switch
 * can be used again. mytouch moves it 0.2 on z and sends myaction with itself to tgt_obj.
 * co_obj_cart answers with move_tgt_end, which snaps the switch back at once and clears stt.
 */
using UnityEngine;
using System.Collections;

public class _obj_switch_updown : MonoBehaviour {
	private int stt; // 0. ok, 1: ng

	public GameObject tgt_obj;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void mytouch(){
		Debug.Log ("mytoch");

		if( stt != 0 ) {
			return;
		}

		stt = 1;

		Hashtable table = new Hashtable ();

		table.Add ("z", 0.2);
		table.Add ("time", 0.5f);
		table.Add ("delay", 0f);
		table.Add ("oncomplete", "move_fin");
		table.Add ("oncompletetarget",gameObject);

		iTween.MoveBy (gameObject, table);

	}

	private void move_fin(){
		tgt_obj.SendMessage ("myaction",gameObject);
	}
	private void move_tgt_end(){
		stt = 0;
		Hashtable table = new Hashtable ();

		table.Add ("z", -0.2);
		table.Add ("time", 0f);
		table.Add ("delay", 0f);
		table.Add ("oncomplete", "null");
		table.Add ("oncompletetarget",gameObject);

		iTween.MoveBy (gameObject, table);
	}







}
