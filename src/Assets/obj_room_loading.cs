using UnityEngine;

public class obj_room_loading : MonoBehaviour
{
	public Vector3 angle;

	// Use this for initialization
	private void Start ()
	{
	}
	
	// Update is called once per frame
	private void Update ()
	{
		// angle is degrees per second; scaling by frame time keeps the spin speed independent of
		// frame rate.
		transform.Rotate(angle * Time.deltaTime);
	}
}
