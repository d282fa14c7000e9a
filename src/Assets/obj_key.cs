using UnityEngine;

public class obj_key : MonoBehaviour
{
	public int my_item_idx;

	public int my_item_typ;

	// Use this for initialization
	private void Start ()
	{
	}
	
	// Update is called once per frame
	private void Update ()
	{
	}

	private void mytouch()
	{
		Debug.Log("get!!");
		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master itm_mst = tmp_obj_it.GetComponent<item_master>();
		// Registered while still active, and hidden afterwards.
		itm_mst.get_item_by_idx(my_item_idx, my_item_typ, gameObject);
		gameObject.SetActive(false);
	}
}
