/*
 * A thin layer over scene_master, which is found by name in Start, so Start must run before other
 * code calls in. get_item_by_idx passes true to show_or_hide_btn_item_by_idx, and use_item passes
 * false for the selected index. Selection, its object and clearing are read from or handed to
 * scene_master.
 */
using UnityEngine;
public class item_master : MonoBehaviour {
	private scene_master _sm;

	// Use this for initialization
	void Start () {
		GameObject tmp_obj = GameObject.Find ("scene_master");
		_sm = tmp_obj.GetComponent<scene_master> ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void get_item_by_idx(int tgt_idx, int typ , GameObject tgt_obj ){
		Debug.Log (tgt_idx);
		_sm.show_or_hide_btn_item_by_idx (tgt_idx , typ , true ,tgt_obj);

	}
	public void use_item(){
		var tmp_idx = chk_select_item_idx ();
		// Index 0 means nothing is selected, so nothing is spent.
		if (tmp_idx == 0) {
			return;
		}

		Debug.Log (tmp_idx);


		_sm.show_or_hide_btn_item_by_idx (tmp_idx, 0, false, null);
	}
	public int chk_select_item_idx(){
		return _sm.ret_now_item_selec_idx ();
	}
	public GameObject ret_select_item_obj(){
		var tmp_obj = _sm.ret_now_item_obj ();
		Debug.Log (tmp_obj.name);
		return tmp_obj;
	}
	public void call_do_clear(){
		_sm.do_clear ();
	}



}
