using UnityEngine;

public class rocktouch : MonoBehaviour
{
	// Use this for initialization
	private void Start ()
	{
	}
	
	// Update is called once per frame
	private void Update ()
	{
	}

	/// <summary>
	/// The mytouch message is only logged here.
	/// </summary>
	private void mytouch()
	{
		Debug.Log("yhaa!!");
	}
}
