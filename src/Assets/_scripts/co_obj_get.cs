using UnityEngine;

public class co_obj_get : MonoBehaviour {
	// 0 key, 1 keyhole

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
		// Passes this object with its idx and type, then hides it from the scene.
		_smi.get_item_by_idx (my_item_idx , my_item_typ,gameObject);

		gameObject.SetActive (false);


	}
}
