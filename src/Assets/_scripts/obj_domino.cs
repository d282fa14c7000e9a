using UnityEngine;
public class obj_domino : MonoBehaviour {
	private int stt;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void mytouch(){
		Debug.Log ("touch!");

		// ドミノが倒れる
		if (stt == 0) {
			kaiten (1);
		}
	}

	private void kaiten(int i){
		// Each touch turns 45° about y.
		transform.Rotate(new Vector3(0, 45*i, 0));
	}

	/// <summary>
	/// Once hit by a tgt_obj, stt 1 blocks further touch rotations.
	/// </summary>
	private void OnCollisionEnter(Collision collision){

		if (collision.gameObject.tag == "tgt_obj") {
			stt = 1;
		}
	}
}
