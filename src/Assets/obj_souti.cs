/*
 * When sent mymove, the platform rises 3 units over ten seconds after a 0.8 s delay, waits 2.5 s,
 * sinks back down, and only then accepts another mymove.
 */
using UnityEngine;
using System.Collections;

public class obj_souti : MonoBehaviour
{
	private int stt;

	// Use this for initialization
	private void Start ()
	{
	}
	
	// Update is called once per frame
	private void Update ()
	{
	}

	private void mymove()
	{
		// stt stays 1 through the rise and the fall until myreset clears it, so mymove messages
		// that arrive during the cycle do nothing.
		if (stt == 0)
		{
			Hashtable hashtbl = new Hashtable();
			hashtbl.Add("y", 3.0);
			hashtbl.Add("time", 10f);
			hashtbl.Add("delay", 0.8f);
			hashtbl.Add("oncomplete", "mymove_re");
			hashtbl.Add("oncompletetarget", gameObject);
			iTween.MoveBy(gameObject, hashtbl);
			stt = 1;
		}
	}

	private void mymove_re()
	{
		Hashtable hashtbl = new Hashtable();
		hashtbl.Add("y", -3.0);
		hashtbl.Add("time", 10f);
		hashtbl.Add("delay", 2.5f);
		hashtbl.Add("oncomplete", "myreset");
		hashtbl.Add("oncompletetarget", gameObject);
		iTween.MoveBy(gameObject, hashtbl);
	}

	void myreset()
	{
		stt = 0;
	}

}
