/*
 * A push switch. mytouch moves it by the pos_puch offsets over half a second, and swithEnd then
 * sends mypush to the components on this same object. stt blocks touches until myreset moves it
 * back by the negated offsets at once, after which stt_reset clears the flag.
 */
using UnityEngine;
using System.Collections;
public class co_obj_switch : MonoBehaviour {
	public int stt; // 0. ok, 1: ng

	public float pos_puch_x;
	public float pos_puch_y;
	public float pos_puch_z;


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

		table.Add ("z", pos_puch_z);
		table.Add ("x", pos_puch_x);
		table.Add ("y", pos_puch_y);
		table.Add ("time", 0.5f);
		table.Add ("delay", 0f);
		table.Add ("oncomplete", "swithEnd");
		table.Add ("oncompletetarget",gameObject);

		iTween.MoveBy (gameObject, table);

	}

	private void swithEnd(){
		gameObject.SendMessage ("mypush");
	}

	public void myreset(){
		Hashtable table = new Hashtable ();

		// Negating each offset returns the switch to where mytouch started it.
		table.Add ("z", -pos_puch_z);
		table.Add ("x", -pos_puch_x);
		table.Add ("y", -pos_puch_y);
		table.Add ("time", 0f);
		table.Add ("delay", 0f);
		table.Add ("oncomplete", "stt_reset");
		table.Add ("oncompletetarget",gameObject);

		iTween.MoveBy (gameObject, table);

	}

	private void stt_reset(){
		stt = 0;
	}



}
