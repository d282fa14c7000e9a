using UnityEngine;

public class LoadingScene : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Switches to StartScene seven seconds after this scene starts, with no input needed.
		Invoke ("do_next_scene", 7f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void do_next_scene(){
		Application.LoadLevel ("StartScene");
	}
}
