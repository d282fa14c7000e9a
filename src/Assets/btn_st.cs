using UnityEngine;

public class btn_st : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public int my_idx;

	public void next_scene(){

		Debug.Log ("tap");

		Debug.Log (my_idx);
		GameObject tmp_obj_scene = GameObject.Find("StartScene");
		// StartScene.next_scene maps my_idx to a scene; unknown indices load St1.
		tmp_obj_scene.SendMessage ("next_scene",my_idx);


	}
}
