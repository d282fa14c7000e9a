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
		GameObject obj_hole = GameObject.Find("item_master");
		item_master itm_mst = obj_hole.GetComponent<item_master>();
		gameObject.SetActive(false);
		itm_mst.get_item_by_idx(my_item_idx, my_item_typ, gameObject);

		GameObject obj01 = GameObject.Find("obj_air1");
		obj01.transform.GetComponent<BoxCollider>().enabled = true;

		GameObject obj02 = GameObject.Find("obj_air2");
		obj02.transform.GetComponent<BoxCollider>().enabled = true;

		GameObject obj03 = GameObject.Find("obj_air3");
		obj03.transform.GetComponent<BoxCollider>().enabled = true;
	}
}
