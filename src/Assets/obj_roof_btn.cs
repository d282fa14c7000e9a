/*
 * One-shot roof button. The first tap nudges the button up, then slides tgt_roof back 1.25 along z
 * over seven seconds, and when that ends asks item_master to clear the stage.
 */
using UnityEngine;
using System.Collections;

public class obj_roof_btn : MonoBehaviour
{
	private int stt;

	public GameObject tgt_roof;

	// Use this for initialization
	private void Start ()
	{
	}
	
	// Update is called once per frame
	private void Update ()
	{
	}

	private void mytouch()
	{
		Debug.Log("roof!!");

		// stt is never set back to 0 here, so only the first tap runs the sequence.
		if (stt == 0)
		{
			Hashtable hashtbl = new Hashtable();
			hashtbl.Add("y", 0.1);
			hashtbl.Add("time", 0.5f);
			hashtbl.Add("delay", 0f);
			hashtbl.Add("oncomplete", "move_roof");
			hashtbl.Add("oncompletetarget", gameObject);
			iTween.MoveBy(gameObject, hashtbl);

			stt = 1;

		}
	}

	private void move_roof()
	{
		Hashtable hashtbl = new Hashtable();
		hashtbl.Add("z", -1.25);
		hashtbl.Add("time", 7f);
		hashtbl.Add("delay", 0f);
		hashtbl.Add("oncomplete", "do_clear");
		hashtbl.Add("oncompletetarget", gameObject);
		// The roof is the object that moves, but the completion callback goes to this button,
		// which owns do_clear.
		iTween.MoveBy(tgt_roof.gameObject, hashtbl);
	}

	private void do_clear()
	{
		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master itm_mst = tmp_obj_it.GetComponent<item_master>();
		itm_mst.call_do_clear();
	}
}
