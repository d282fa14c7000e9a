/*
 * Five switches named obj_switch1 to obj_switch5 record the order in which they were pushed. The
 * door ObjDoor receives dooropen once switch n holds rank n for every switch.
 */
using UnityEngine;

public class obj_push_cnt : MonoBehaviour
{
	public int stt;

	// Use this for initialization
	private void Start () {
    }

	// Update is called once per frame
	private void Update () {
	}

	public void mypush() {
		int mx_push = 5;
		// Starting at 1 gives this press its rank: with no switch set, the first push stores 1;
		// with two already set, the next push stores 3.
		int sum_push = 1;

		for (int i=0; i < mx_push; i++)
		{
			string tgt_name = string.Format("obj_switch{0}", (i+1));
			GameObject obj_swt = GameObject.Find(tgt_name);
			obj_push_cnt obc_swch = obj_swt.GetComponent<obj_push_cnt>();

			if (obc_swch.stt != 0)
			{
				sum_push++;
			}
		}

		stt = sum_push;

		chkClear();

	}

	private void chkClear()
	{
		int mx_push = 5;
		bool chk_flg = true;
		for (int i=0; i < mx_push; i++)
		{
			string tgt_name = string.Format("obj_switch{0}", (i+1));
			GameObject obj_swt = GameObject.Find(tgt_name);
			obj_push_cnt obc_swch = obj_swt.GetComponent<obj_push_cnt>();

			// The door opens only when the ranks read 1,2,3,4,5 across obj_switch1 to obj_switch5.
			if (obc_swch.stt != (i + 1))
			{
				chk_flg = false;
			}
		}

		if (chk_flg)
		{
			GameObject obj_door = GameObject.Find("ObjDoor");
			obj_door.SendMessage("dooropen");
		}
	}
}
