/*
 * When touched while below y 0, gives its Rigidbody an upward impulse of 8, a random diagonal push
 * and a fixed spin.
 */
using UnityEngine;

public class obj_box : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	private void mytouch(){
		Debug.Log ("booo!!");
		float my_pos_y;
		my_pos_y = this.transform.position.y;
		Debug.Log (my_pos_y);

		if (my_pos_y < 0) {
			int rr = Random.Range (0, 10);
			GetComponent<Rigidbody> ().AddForce (Vector3.up * 8f, ForceMode.Impulse );

			// Random.Range(0, 10) yields 0 to 9, so odd values (five of ten) push left and back
			// and even ones push right and forward, each by 5.
			if ( rr%2 == 1) {
				GetComponent<Rigidbody> ().AddForce (Vector3.left * 5f , ForceMode.Impulse);
				GetComponent<Rigidbody> ().AddForce (Vector3.back * 5f , ForceMode.Impulse);
			} else {
				GetComponent<Rigidbody> ().AddForce (Vector3.right * 5f ,ForceMode.Impulse );
				GetComponent<Rigidbody> ().AddForce (Vector3.forward * 5f, ForceMode.Impulse );

			}

			GetComponent<Rigidbody> ().angularVelocity = new Vector3(1.5f, 2.5f, 1.25f);
		}
	}
}
