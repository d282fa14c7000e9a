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
		float yy;
		yy = this.transform.position.y;
		Debug.Log (yy);

		if (yy < 0) {
			GetComponent<Rigidbody> ().AddForce (Vector3.forward.normalized * 5f + Vector3.up.normalized * 6f + Vector3.left.normalized * 2f, ForceMode.Impulse);


		}
	}
}
