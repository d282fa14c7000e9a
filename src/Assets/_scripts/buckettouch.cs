using UnityEngine;

public class buckettouch : MonoBehaviour {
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

		// Only kicks while below y 0, so a bucket already in the air ignores touches.
		if (my_pos_y < 0) {
			GetComponent<Rigidbody> ().AddForce (Vector3.forward.normalized * 5f + Vector3.up.normalized * 6f + Vector3.left.normalized * 2f, ForceMode.Impulse);


		}
	}
}
