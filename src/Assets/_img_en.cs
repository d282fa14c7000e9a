using UnityEngine;


using UnityEngine.UI;

public class _img_en : MonoBehaviour {
	public Sprite img_en;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Runs in Awake, before any Start; non-Japanese systems get img_en instead.
	/// </summary>
	void Awake(){
		var lang = Application.systemLanguage.ToString ();
		if ( lang == "Japanese" ) {
			return;
		}

		Image _img = this.gameObject.GetComponent<Image> ();
		_img.sprite = img_en;
	}
}
