/*
 * Four wooden blocks, obj_wood1 to obj_wood4, form an order puzzle: each tap pushes a block in and
 * stores its press rank in stt. On the fourth press, if block n holds rank n for every n, the gate
 * obj_gate1 is lowered and the stage is cleared; otherwise every block slides back out and is
 * zeroed. All blocks run the same code and read each other by name, so the only state is each
 * block's stt.
 */
using UnityEngine;
using System.Collections;

public class obj_wood : MonoBehaviour
{
	public int stt;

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
		// A pressed block ignores taps until set_stt_reset puts stt back to 0.
		if (stt == 0)
		{
			Hashtable hashtbl = new Hashtable();
			hashtbl.Add("z", -0.2);
			hashtbl.Add("time", 1f);
			hashtbl.Add("delay", 0f);
			hashtbl.Add("oncomplete", "CompleteHandler");
			hashtbl.Add("oncompletetarget", gameObject);
			iTween.MoveBy(gameObject, hashtbl);

			// This block's stt is still 0 at this point, so its rank is one more than the number
			// of blocks already pressed; with two pressed, it gets 3.
			int ret_ichi = ret_touch_kaisuu();
			stt = ret_ichi;

			if (ret_ichi == 4)
			{
				// door open check
				bool ret_door_open = chk_door_open();
				if (ret_door_open)
				{
					Debug.Log("door open");
					do_door_open();
				}
				else
				{
					Debug.Log("reset ");
					do_reset();
				}
			}

		}

	}

	public int ret_touch_kaisuu()
	{
		// Counting from 1 turns the number of pressed blocks into the next rank.
		int sum_kaisuu = 1;
		for (int i=0; i<4; i++)
		{
			string tgt_obj_name = string.Format("obj_wood{0}", (i+1));
			GameObject hako_chk = GameObject.Find(tgt_obj_name);
			obj_wood ow_chk = hako_chk.GetComponent<obj_wood>();
			if (ow_chk.stt != 0)
			{
				sum_kaisuu ++;
			}
		}

		return sum_kaisuu;
	}


	public bool chk_door_open()
	{
		for (int i=0; i<4; i++)
		{
			string tgt_obj_name = string.Format("obj_wood{0}", (i+1));
			GameObject hako_chk = GameObject.Find(tgt_obj_name);
			obj_wood ow_chk = hako_chk.GetComponent<obj_wood>();
			// The check stops at the first block whose rank differs from its name number; for
			// example, ranks 2,1,3,4 fail at obj_wood1.
			if (ow_chk.stt != (i+1))
			{
				return false;
			}
		}

		return true;
	}

	public bool do_reset()
	{
		for (int i=0; i<4; i++)
		{
			string tgt_obj_name = string.Format("obj_wood{0}", (i+1));
			GameObject hako_chk = GameObject.Find(tgt_obj_name);
			obj_wood ow_chk = hako_chk.GetComponent<obj_wood>();
			ow_chk.my_reset();
		}

		return true;
	}

	public void my_reset()
	{
		Hashtable hashtbl = new Hashtable();
		hashtbl.Add("z", 0.2);
		hashtbl.Add("time", 0.25f);
		// stt returns to 0 only when the slide-out finishes after the 1.1 s delay, so the blocks
		// cannot be pressed again mid-reset.
		hashtbl.Add("delay", 1.1f);
		hashtbl.Add("oncomplete", "set_stt_reset");
		hashtbl.Add("oncompletetarget", gameObject);
		iTween.MoveBy(gameObject, hashtbl);
	}

	private void set_stt_reset()
	{
		stt = 0;
	}

	public void do_door_open()
	{
		GameObject gate1 = GameObject.Find("obj_gate1");

		Hashtable hashtbl = new Hashtable();
		hashtbl.Add("y", -5.65);
		hashtbl.Add("time", 5f);
		hashtbl.Add("delay", 0.8f);
		hashtbl.Add("oncomplete", "do_clear");
		hashtbl.Add("oncompletetarget", gameObject);
		// MoveTo treats y as an absolute height, unlike the MoveBy offsets used for the blocks;
		// this block receives do_clear when the gate arrives.
		iTween.MoveTo(gate1, hashtbl);
		
	}

	private void do_clear()
	{
		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master itm_mst = tmp_obj_it.GetComponent<item_master>();
		itm_mst.call_do_clear();
	}

}
