/*
 * A stand that takes the selected item, and the trigger for a four-stand puzzle. Touching it
 * places the selected item's object here, spends the item and records its index. The puzzle is
 * solved when stands air_dai1 to air_dai4 each hold the item with their own number, e.g. air_dai3
 * holding item 3; the door is then opened.
 */
using UnityEngine;

public class air_dai : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// 0 means empty; obj_ballitem resets it through item_off when that item is picked up again.
	/// </summary>
	public int now_ball_idx;

	private void mytouch(){
		Debug.Log ("airtouh!");

		// アイテム
		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master _smi = tmp_obj_it.GetComponent<item_master>();

		var item_idx = _smi.chk_select_item_idx ();

		// あったら返す
		if( item_idx != 0 ) {
			Debug.Log ("bloc set");
			GameObject tmp_obj = _smi.ret_select_item_obj ();

			tmp_obj.SetActive (true);
			Debug.Log (tmp_obj.name);
			tmp_obj.transform.position = gameObject.transform.position;

			// アイテム使用記録
			_smi.use_item();

			// 判定

			now_ball_idx = item_idx;
			var flg_clear = chk_clear ();


			if(flg_clear){
				Debug.Log (" clear !!!!!!!!!! ");
				GameObject tmp_obj_door = GameObject.Find ("obj_door");
				tmp_obj_door.SendMessage ("dooropen");
			}
		}

	}

	private bool chk_clear(){
		var flg = true;
		// 4つチェック
		var my_air_len = 4;
		for(int i = 0; i < my_air_len; i++){
			var idx = i + 1;
			var tgt = string.Format ("air_dai{0}", idx);
			GameObject tmp_obj = GameObject.Find (tgt);

			air_dai tmp_cair = tmp_obj.GetComponent<air_dai> ();
			var chk_idx = tmp_cair.now_ball_idx;

			// 数を合わせる
			Debug.Log(i);
			if (chk_idx == 0 || chk_idx != idx) {
				return false;
			}
		}

		return flg;
	}

	public void item_off(){
		now_ball_idx = 0;
	}




}
