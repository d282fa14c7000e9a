/*
 * Rock item. Tapping it picks it up as item index 1 of type 1. When the player uses it, myaction
 * throws it from the origin along the tap ray at speed 17 and tells item_master the item was used.
 */
using UnityEngine;

public class obj_rock : MonoBehaviour
{
	// Use this for initialization
	private void Start () {
    }
	
	// Update is called once per frame
	private void Update ()
	{
	}
		
	private void mytouch()
	{
		Debug.Log("rock!!");
		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master itm_mst = tmp_obj_it.GetComponent<item_master>();
		gameObject.SetActive(false);
		itm_mst.get_item_by_idx(1, 1, gameObject);
	}

	private void myaction(Ray ray)
	{
		Debug.Log("action!!!!");

		transform.position = new Vector3(0, 0, 0);
		Vector3 vct_tmp = ray.direction.normalized;
		GetComponent<Rigidbody>().velocity = vct_tmp * 17f;

		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master itm_mst = tmp_obj_it.GetComponent<item_master>();
		itm_mst.use_item();
	}

}
