/*
 * Click-to-grab-and-throw control. A click on an object tagged obj01 stops this rigidbody, turns
 * off its gravity and parks it at the origin; the next click anywhere throws it along the click
 * ray at speed 17 with gravity back on.
 */
using UnityEngine;

public class rock : MonoBehaviour
{
	private int stt;

	public float powerPerPixel;
	public float maxPower;
	public float sensitivity;

	private Vector3 touchPos;
	private bool isRolling;

	// Use this for initialization
	private void Start ()
	{
	}
	
	// Update is called once per frame
	private void Update ()
	{
		// stt 0 waits for a grab, and stt 1 holds the grabbed body until the throw click.
		if (stt == 0)
		{
			if (Input.GetMouseButtonDown(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit = new RaycastHit();
				if (Physics.Raycast(ray, out hit))
				{
					GameObject hitTarget = hit.collider.gameObject;
					// Only the tag is checked, so any obj01 collider under the pointer grabs this
					// body.
					if (hitTarget.tag == "obj01")
					{
						Debug.Log("rock rock");
						stt = 1;

						GetComponent<Rigidbody>().useGravity = false;

						// ボールに加わっている力と回転を止める
						GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
						GetComponent<Rigidbody>().velocity = Vector3.zero;
						transform.position = new Vector3(0, 0, 0);
					}
				}
			}
		}
		else if (stt == 1 && Input.GetMouseButtonDown(0))
		{
			Debug.Log("taptap");
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			Vector3 vct_tmp = ray.direction.normalized;

			GetComponent<Rigidbody>().useGravity = true;
			stt = 0;
			GetComponent<Rigidbody>().velocity = vct_tmp * 17f;
		}
	}
}
