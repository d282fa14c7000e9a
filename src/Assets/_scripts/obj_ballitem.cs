/*
 * A pickable ball. Touching it passes its index, type and itself to item_master and hides it. It
 * then resets every tgt_air-tagged air_dai that held the same index, so a ball taken back no
 * longer counts toward that puzzle.
 */
using UnityEngine;
public class obj_ballitem : MonoBehaviour {
	public int my_item_idx;
	public int my_item_typ;


	// Use this for initialization
	void Start () {

	}
	// Update is called once per frame
	void Update () {

	}
	private void mytouch(){
		Debug.Log ("get!!");
		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master _smi = tmp_obj_it.GetComponent<item_master>();
		_smi.get_item_by_idx (my_item_idx , my_item_typ,gameObject);

		gameObject.SetActive (false);

		// 削除

		GameObject[] obs = GameObject.FindGameObjectsWithTag("tgt_air");
		foreach (GameObject obj in obs){
			Debug.Log ("gedddddddt!!");
			air_dai tmp_cair = obj.GetComponent<air_dai> ();
			if (tmp_cair.now_ball_idx == my_item_idx) {
				tmp_cair.item_off ();
			}
		}



	}
}
