/*
 * On each click, casts a ray from the camera. If it hits an object tagged obj03 that sits below y
 * 0, it kicks this rigidbody with an impulse of 3 forward and 4 up, a push of length 5.
 */
using UnityEngine;

public class touch : MonoBehaviour
{
	// Use this for initialization
	private void Start ()
	{
	}
	
	// Update is called once per frame
	private void Update ()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = new RaycastHit();
			if (Physics.Raycast(ray, out hit))
			{
				GameObject hitTarget = hit.collider.gameObject;
				Debug.Log(hitTarget.name);

				if (hitTarget.tag == "obj03")
				{
					float my_pos_y;
					my_pos_y = hitTarget.transform.position.y;
					Debug.Log(my_pos_y);
					if (my_pos_y < 0f)
					{
						GetComponent<Rigidbody>().AddForce(Vector3.forward.normalized*3f + Vector3.up.normalized*4f, ForceMode.Impulse);
					}
				}

			}
		}
	}
}
