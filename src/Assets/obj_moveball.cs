/*
 * Watches the ball's rigidbody. Once the ball comes to rest below y -2.3 after having moved, it
 * waits seven seconds and then tweens the ball along the six markers pos0 to pos5.
 */
using UnityEngine;

public class obj_moveball : MonoBehaviour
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

	private void FixedUpdate()
	{
		if (transform.GetComponent<Rigidbody>().IsSleeping())
		{
			// stt 1 means the body has been awake since the last rest, so each rest schedules
			// move_ball once; stt 2 blocks repeats until the ball moves again.
			if (transform.localPosition.y < -2.3 && stt == 1)
			{
				stt = 2;
				CancelInvoke();
				Invoke("move_ball", 7f);
			}
		}
		else
		{
			stt = 1;
		}
	}

	private void move_ball()
	{
		iTween.Stop(gameObject);

		int pos_cnt = 6;
		Vector3[] _paths = new Vector3[pos_cnt];
		for (int i=0; i< pos_cnt; i++)
		{
			string tgt_name = string.Format("pos{0}", i);
			GameObject obj_pos = GameObject.Find(tgt_name);
			// Only x and z come from the marker, so the ball keeps its current height along the
			// whole path.
			_paths[i] = new Vector3(obj_pos.transform.position.x, transform.position.y, obj_pos.transform.position.z);
		}

		iTween.MoveTo(gameObject, iTween.Hash("path", _paths, "time", 50, "easetype", iTween.EaseType.linear));

    }
}
