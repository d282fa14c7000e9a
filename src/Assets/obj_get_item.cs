/*
 * When tapped, the object hides itself, passes its index, type and itself to item_master so it
 * enters the item bar, and then turns on the box colliders of obj_air1, obj_air2 and obj_air3.
 */
using UnityEngine;

public class obj_get_item : MonoBehaviour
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
		Debug.Log("rock!!");
		GameObject tmp_obj_it = GameObject.Find("item_master");
		item_master itm_mst = tmp_obj_it.GetComponent<item_master>();
		// The object is hidden before it is registered, so item_master receives an object that is
		// already inactive.
		gameObject.SetActive(false);
		itm_mst.get_item_by_idx(my_item_idx, my_item_typ, gameObject);

		GameObject obj_air1 = GameObject.Find("obj_air1");
		obj_air1.transform.GetComponent<BoxCollider>().enabled = true;

		GameObject obj_air2 = GameObject.Find("obj_air2");
		obj_air2.transform.GetComponent<BoxCollider>().enabled = true;

		GameObject obj_air3 = GameObject.Find("obj_air3");
		obj_air3.transform.GetComponent<BoxCollider>().enabled = true;
	}
}
