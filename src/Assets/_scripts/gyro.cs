using UnityEngine;

public class gyro : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Input.gyro.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
        // Follows the device attitude; the fixed 90° and 180° turns map gyro axes onto scene axes.
        transform.rotation = Quaternion.AngleAxis(90.0f,Vector3.right) * Input.gyro.attitude * Quaternion.AngleAxis(180.0f, Vector3.forward);
	}
}
