/*
 * Circles a square without end. Each go_corner call sets one world coordinate and names itself as
 * the completion call. Starting from stt 0, it moves to x 1.8, then z 1.8, x -1.8 and z -1.8, each
 * leg taking 20 seconds.
 */
using UnityEngine;
using System.Collections;

public class obj_cart : MonoBehaviour {
	private int stt; 

	// Use this for initialization
	void Start () {
		stt = 0;

		go_corner ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	private void go_corner(){
		Hashtable table = new Hashtable ();

		if (stt == 0) {
			table.Add ("x", 1.8f);
			stt = 1;
		} else if (stt == 1) {
			table.Add ("z", 1.8f);
			stt = 2;
		} else if (stt == 2) {
			table.Add ("x", -1.8f);
			stt = 3;
		} else if (stt == 3) {
			table.Add ("z", -1.8f);
			stt = 0;
		}


		table.Add ("time", 20f);
		table.Add ("delay", 0f);
		table.Add ("oncomplete", "go_corner");
		table.Add ("oncompletetarget",gameObject);

		iTween.MoveTo(gameObject, table);
	}
}
