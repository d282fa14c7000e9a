/*
 * On tap, the push switch slides in 0.2 along x, sends mymove to the platform
 * obj_souti{my_tgt_idx}, and springs back 25 seconds later.
 */
using UnityEngine;
using System.Collections;

public class obj_st4_switch : MonoBehaviour
{
	private int stt;

	public int my_tgt_idx;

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

		if (stt == 0)
		{
			Hashtable hashtbl = new Hashtable();
			hashtbl.Add("x", -0.2);
			hashtbl.Add("time", 1f);
			hashtbl.Add("delay", 0f);
			hashtbl.Add("oncomplete", "CompleteHandler");
			hashtbl.Add("oncompletetarget", gameObject);
			iTween.MoveBy(gameObject, hashtbl);

			stt = 1;

			// 25 s is longer than the platform's full cycle of 0.8 + 10 + 2.5 + 10 = 23.3 s, so
			// the switch can be pressed again only after the platform is back down.
			Invoke("myreset", 25f);

			string tgt_obj_name = string.Format("obj_souti{0}", my_tgt_idx);
			GameObject hako_chk = GameObject.Find(tgt_obj_name);
			hako_chk.SendMessage("mymove");
		}

	}

	private void myreset()
	{
		// The switch jumps back at once without a tween, undoing the -0.2 press.
		gameObject.transform.position = gameObject.transform.position + new Vector3(0.2f, 0f, 0f);
		stt = 0;
	}

}
