using UnityEngine;

public class co_sound : MonoBehaviour {

	public AudioSource audioSource;

	// Use this for initialization
	void Start () {
		// Overwrites any Inspector value with the AudioSource on this object.
		this.audioSource = gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void play_sound(){
		this.audioSource.Play ();
	}
}
