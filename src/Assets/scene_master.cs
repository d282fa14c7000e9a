/*
 * Holds the stage state: five item-bar slots with their images, held flags, item types and item
 * objects, plus the selected slot and whether the stage is cleared. Other scripts read the
 * selected item through ret_now_item_selec_idx, ret_now_item_typ and ret_now_item_obj, and each of
 * these goes through the selected slot's held flag. do_clear shows the clear image, plays a sound,
 * marks the stage as cleared and returns to StartScene five seconds later.
 */
using UnityEngine;
using UnityEngine.UI;


public class scene_master : MonoBehaviour
{
	// 0 - 通常 1 - クリア
	private int stt;

	public int my_st_idx;

	public Sprite[] img_chg_btn_s;

	private Image[] img_btn_s = new Image[5];

	public bool[] have_item_flg_s = new bool[5];

	public int[] have_item_typ_s = new int[5];

	public GameObject[] have_item_obj_s = new GameObject[5];

	private Image img_eff_clear;

	public int stt_player;

	public int select_item_btn_idx;

	// Use this for initialization
	private void Start ()
	{
		// Each sprite is paired with the UI image img_item{i+1}, fills one entry of the five-entry
		// img_btn_s, and starts hidden.
		for (int i=0; i<img_chg_btn_s.Length; i++)
		{
			string tgt_name = string.Format("img_item{0}", (i+1));
			Image cont_btn = GameObject.Find(tgt_name).GetComponent<Image>();
			Debug.Log(cont_btn.name);
			img_btn_s[i] = cont_btn;
			img_btn_s[i].sprite = img_chg_btn_s[i];
			img_btn_s[i].gameObject.SetActive(false);

		}

		Image eff_clear = GameObject.Find("eff_clear").GetComponent<Image>();
		Debug.Log(eff_clear.name);
		img_eff_clear = eff_clear;
		img_eff_clear.gameObject.SetActive(false);

		// init result

		stt_player = 0;

		// init select item idx

		select_item_btn_idx = 1;
	}
	
	// Update is called once per frame
	private void Update ()
	{
	}

	/// <summary>
	/// tgt_btn_idx is 1-based, so slot 1 is array entry 0.
	/// </summary>
	public void show_or_hide_btn_item_by_idx(int tgt_btn_idx, int typ, bool flg, GameObject tgt_obj)
	{
		// paramidx -> arryidx

		int my_btn_arry_idx = tgt_btn_idx -1;
		GameObject tgt_sub_obj = img_btn_s[my_btn_arry_idx].gameObject;
		tgt_sub_obj.SetActive(flg);

		have_item_flg_s[my_btn_arry_idx] = flg;

		// Hiding clears only the flag and leaves the old type and object in place; readers check
		// the flag first, so those stale values are never returned.
		if (flg)
		{
			have_item_obj_s[my_btn_arry_idx] = tgt_obj;
			have_item_typ_s[my_btn_arry_idx] = typ;
		}
	}

	public void use_now_item()
	{
		// 選択しているアイテムを使用する
		// 使用した場合はアイテムは消滅する
		// 使用システムが無ければスルー
		int sct_idx = ret_now_item_selec_idx();
		// A result of 0 means the selected slot holds nothing, so nothing is removed.
		if (sct_idx == 0) {
			return;
		}
		show_or_hide_btn_item_by_idx(sct_idx, 0, false, null);
	}

	public int ret_now_item_selec_idx()
	{
		// 選択しているアイテムバーのインデックスを返却する
		// 選択していなければ 0を返却する
		int sct_idx = select_item_btn_idx;
		int my_btn_arry_idx = sct_idx -1;
		Debug.Log("select item idx");
		Debug.Log(my_btn_arry_idx);
		// With select_item_btn_idx set to 1 in Start, an empty first slot yields 0 and a filled
		// one yields 1.
		if (have_item_flg_s[my_btn_arry_idx] != true)
		{
			sct_idx = 0;
		}
		return sct_idx;
	}

	public int ret_now_item_typ()
	{
		// 選択しているアイテムのタイプを返却する
		// 選択していなければ 0を返却する
		int item_typ;
		
		int sct_idx = ret_now_item_selec_idx();
		if (sct_idx == 0) {
			return 0;
		}
		// sct_idx is nonzero here, so the 1-based slot maps back to its array entry.
		item_typ = have_item_typ_s[sct_idx - 1];
		return item_typ;
	}

	public GameObject ret_now_item_obj()
	{
		// 選択しているアイテムのオブジェクトを返却する
		// 選択していなければ nullを返却する
		GameObject my_item_obj;
		
		int sct_idx = ret_now_item_selec_idx();
		Debug.Log(sct_idx);
		if (sct_idx == 0) {
			return null;
		}
		my_item_obj = have_item_obj_s[sct_idx - 1];
		return my_item_obj;
	}


	public void do_clear()
	{
		// stt becomes 1 on the first call, so later calls do not replay the effect, the sound or
		// the scene change.
		if (stt == 0)
		{
			img_eff_clear.gameObject.SetActive(true);
			stt = 1;

			GameObject tgt_snd = GameObject.Find("sound_clear");
			tgt_snd.SendMessage("play_sound");

			// The scene change happens five seconds later through do_lst.
			Invoke("do_lst", 5f);

			string stage_name = string.Format("stt_st{0}", my_st_idx);
			// Stores 1 under stt_st followed by my_st_idx; for example, stage 3 uses the key
			// stt_st3.
			PlayerPrefs.SetInt(stage_name, 1);
		}
	}

	private void do_lst()
	{
		Application.LoadLevel("StartScene");
	}
	
}
