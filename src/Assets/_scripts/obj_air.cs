/*
 * A stand that accepts only item 1. It places the selected item's object here, spends the item,
 * and disables its own BoxCollider, so raycasts no longer hit it and it can be filled only once.
 */
using UnityEngine;

public class obj_air : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	private void mytouch(){
		Debug.Log ("airtouh!");

		// アイテム
		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master _smi = tmp_obj_it.GetComponent<item_master>();

		var item_idx = _smi.chk_select_item_idx ();

		// あったら返す
		if( item_idx == 1 ) {
			Debug.Log ("bloc set");
			GameObject tmp_obj = _smi.ret_select_item_obj ();

			tmp_obj.SetActive (true);
			Debug.Log (tmp_obj.name);
			tmp_obj.transform.position = gameObject.transform.position;

			// アイテム使用記録
			_smi.use_item();

			var tmp_bb  = this.transform.GetComponent<BoxCollider> ();
			tmp_bb.enabled = false;

		}

	}
}
