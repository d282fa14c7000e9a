/*
 * Builds the stage select screen and launches stages. Start reads a saved flag for each of ten
 * stages from PlayerPrefs, marks finished stages, locks stages beyond reach of the finished count,
 * and swaps the title and btn_new sprites once all ten are finished. next_scene is reached through
 * SendMessage from btn_st; it plays the click sound and loads a scene chosen by stage number.
 */
using UnityEngine;

using UnityEngine.UI;

public class StartScene : MonoBehaviour {
	public Image img_loading;
	public GameObject tmp_btn;
	public GameObject my_ui;
	public Image img_tit;

	public Sprite tmp_btn_open;
	public Sprite tmp_img_lock;
	public Sprite tmp_img_fin;
	public Sprite tmp_btn_fin;

	/// <summary>
	/// Set in Start only when all ten stages are finished; click_new uses it to pick between its
	/// two addresses.
	/// </summary>
	private bool flg_fin;

	// Use this for initialization
	void Start () {
		img_loading.gameObject.SetActive (false);

		var len = 10;
		var cnt_open = 0;

		for(var i = 0; i < len ; ++i){
			var stage_name = string.Format("stt_st{0}", i+1);
			// A stage counts as finished when its key equals 1; a missing key reads as 0.
			var stt = PlayerPrefs.GetInt (stage_name);
			GameObject obj_btn = GameObject.Find( string.Format("btn_st{0}", i+1) );

			var img_tmp_btn = obj_btn.GetComponent<Image> ();
			if (stt == 1) {
				img_tmp_btn.sprite = tmp_btn_open;
				cnt_open++;
			}

			// Indices 0 to 3 are never locked; a later index stays playable while it is below the
			// finished count so far plus 3. For example, with two finished, index 4 passes (4 < 5)
			// and index 5 is locked.
			if (i < 4 || i < cnt_open+3) {
				continue;
			}

			var _img_btn_lock = img_tmp_btn.transform.Find("img_lock").GetComponent<Image>();
			_img_btn_lock.sprite = tmp_img_lock;

			var _btn = obj_btn.GetComponent<Button>();
			_btn.interactable = false;
		}

		if (len <= cnt_open) {
			flg_fin = true;
			img_tit.sprite = tmp_img_fin;
			Image img_tmp_btn = GameObject.Find ("btn_new").GetComponent<Image> ();
			img_tmp_btn.sprite = tmp_btn_fin;
		}
	}

	// Update is called once per frame
	void Update () {
	}

	public void next_scene(int tgt_idx){
		Debug.Log ("next");
		Debug.Log (tgt_idx);

		// ロード画像
		this.img_loading.gameObject.SetActive(true);

		// sound
		sound_click ();

		// Index 1, and any number without a case, loads this default.
		string tgt_scene = "St1";

		switch (tgt_idx) {
		case 2:
			tgt_scene = "editSt2";
			break;

		case 3:
			tgt_scene = "st3";
			break;

		case 4:
			tgt_scene = "St4";
			break;
		case 5:
			tgt_scene = "St5";
			break;
		case 6:
			tgt_scene = "St6";
			break;
		case 7:
			tgt_scene = "St7";
			break;
		case 8:
			tgt_scene = "St8";
			break;
		case 9:
			tgt_scene = "St9";
			break;
		case 10:
			tgt_scene = "St10";
			break;
		}

		Application.LoadLevel (tgt_scene);

	}

	// -------------------------------------------------------------------------

	public void click_review(){
		sound_click ();
		Debug.Log ("Any other platform");
		Application.OpenURL ("https://play.google.com/store/apps/details?id=net.garbelia.hakairoom");
	}
	public void click_new(){
		sound_click ();

		if (flg_fin) {
			Application.OpenURL ("http://garbelia.example/app.php?code=hakairoom");
		} else {
			Application.OpenURL ("http://garbelia.example/");
		}
	}


	private void sound_click(){
		GameObject soundobj_items = GameObject.Find("sound_click");
		soundobj_items.SendMessage ("play_sound");

	}




}
