/*
 * Each time a switch calls myaction, the roof moves by the next step of a three-step cycle, and
 * when the tween finishes it sends move_tgt_end back to that switch.
 */
using UnityEngine;
using System.Collections;

public class obj_roof : MonoBehaviour
{
	private GameObject my_switch_obj;

	private int stt;

	private int my_ichi;

	// Use this for initialization
	private void Start ()
	{
	}
	
	// Update is called once per frame
	private void Update ()
	{
	}

	public void myaction(GameObject tgt_obj)
	{
		// stt stays 1 while a tween runs, so any call arriving before move_fin is ignored.
		if (stt==0)
		{
			stt=1;

			float mv_y = 0f;

			my_ichi ++;

			// Steps 1 and 2 lower the roof 0.75 each, and step 3 raises it 1.5 and restarts the
			// count, so three calls return the roof to its starting height.
			switch (my_ichi)
			{
				case 1:
				case 2:
					mv_y = -0.75f;
					break;
				case 3:
					mv_y = 1.5f;
					my_ichi = 0;
					break;
			}

			my_switch_obj = tgt_obj;

			Hashtable hashtbl = new Hashtable();
			hashtbl.Add("y", mv_y);
			hashtbl.Add("time", 3f);
			hashtbl.Add("delay", 0f);
			hashtbl.Add("oncomplete", "move_fin");
			hashtbl.Add("oncompletetarget", gameObject);
			iTween.MoveBy(gameObject, hashtbl);
		}
	}

	private void move_fin()
	{
		stt = 0;

		my_switch_obj.SendMessage("move_tgt_end");
	}
}
