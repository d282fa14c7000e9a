/*
 * A stand that accepts only the item indices listed in set_item_idx_s. It places the selected
 * item's object on itself, spends the item and records its index in my_now_item_idx.
 */
using UnityEngine;

public class co_air_set : MonoBehaviour {

	public int[] set_item_idx_s;

	public int my_now_item_idx;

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
		if( item_idx != 0 ) {
			// チェック
			var flg_set_str = false;

			// With set_item_idx_s {2, 5}, selecting 5 is accepted and 3 is rejected; an empty
			// array rejects every item.
			for(var i = 0; i < set_item_idx_s.Length; i++ ){
				if ( set_item_idx_s [i] == item_idx) {
					flg_set_str = true;
				}
			}

			if(!flg_set_str){
				return;
			}

			Debug.Log ("bloc set");
			GameObject tmp_obj = _smi.ret_select_item_obj ();

			tmp_obj.SetActive (true);
			Debug.Log (tmp_obj.name);
			tmp_obj.transform.position = gameObject.transform.position;

			// アイテム使用記録
			_smi.use_item();


			my_now_item_idx = item_idx;

		}

	}


}
