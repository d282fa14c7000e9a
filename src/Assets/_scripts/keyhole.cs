/*
 * Moves its parent to world x 1 over 3 seconds, after 0.3 seconds, when an object tagged obj04 is
 * tapped after key has stored 2 in myscene.item_idx. The completion message CompleteHandler is
 * sent to this object.
 */
using UnityEngine;
using System.Collections;

public class keyhole : MonoBehaviour {
	private int stt;
	public GameObject gameobject;

	// アニメーション用遅延呼び出し
	private Hashtable table = new Hashtable();

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (stt == 1) {
			return;
		}

		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			hit = new RaycastHit ();

			if (Physics.Raycast (ray, out hit)) {
				GameObject tgt = hit.collider.gameObject;
				Debug.Log(tgt.name);
				if (tgt.tag == "obj04") {

					GameObject tmp_scene = GameObject.Find("scenemaster");
					myscene myscn = tmp_scene.GetComponent<myscene>();
					if( myscn.item_idx == 2 )
					{
						Debug.Log("open");

						// stt is set before the shared table is filled, so Update returns early
						// from then on and the keys are never added twice.
						stt = 1;
						table.Add("x", 1);
						table.Add("time", 3f);
						table.Add("delay", 0.3f);
						table.Add("oncomplete", "CompleteHandler");
						table.Add("oncompletetarget", gameObject);
						
						iTween.MoveTo(gameObject.transform.parent.gameObject, table);

					}
				}
			}
		}

	}
}
