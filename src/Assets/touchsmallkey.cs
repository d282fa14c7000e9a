using UnityEngine;

public class touchsmallkey : MonoBehaviour
{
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
		Debug.Log("keyyyy!!");
		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master itm_mst = tmp_obj_it.GetComponent<item_master>();
		// Always registers as slot 1 with type 0, then hides.
		itm_mst.get_item_by_idx(1, 0, gameObject);
		gameObject.SetActive(false);
	}
}
