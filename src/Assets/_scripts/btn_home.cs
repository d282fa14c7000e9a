using UnityEngine;
public class btn_home : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Returns to StartScene without showing a loading image.
	/// </summary>
	public void click_home(){
		Application.LoadLevel ("StartScene");
	}
}
