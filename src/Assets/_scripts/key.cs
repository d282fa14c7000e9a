/*
 * Pickup by tap. In Update, while stt is 0, a click or tap is cast into the scene. A hit on an
 * object tagged obj02 hides this object's root and stores 2 in myscene.item_idx on the object
 * named scenemaster, which keyhole checks later.
 */
using UnityEngine;

public class key : MonoBehaviour {

	private int stt; // 0:ok, 1:ng

	private GameObject _parent;

	private Vector3 touchPos;
	private bool isRolling;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (stt == 0 && Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			hit = new RaycastHit ();

			var line_y = string.Format ("ray 1::[{0}]",ray.direction.y);
			Debug.Log (line_y);
			var line_yo = string.Format ("ray 2::[{0}]",ray.origin.y);
			Debug.Log (line_yo);

			// Taps whose ray points upward more than 0.5 in y are ignored before any raycast.
			if (0.5f < ray.direction.y) {
				return;
			}

			float tap_pos_y = Input.mousePosition.y;
			if (Physics.Raycast (ray, out hit)) {
				GameObject tgt = hit.collider.gameObject;

				if (tgt.tag == "obj02") {
					var line = string.Format ("pos::[{0}]", tap_pos_y);

					Debug.Log (line);

					_parent = this.transform.root.gameObject;
					_parent.SetActive (false);


					// アイテムゲット記録
					GameObject tmp_scene = GameObject.Find("scenemaster");
					myscene myscn = tmp_scene.GetComponent<myscene>();
					myscn.item_idx = 2;
				}
			}
		}

	}
}
