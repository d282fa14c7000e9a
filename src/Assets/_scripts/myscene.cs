using UnityEngine;
/// <summary>
/// Holder on scenemaster; key writes item_idx and keyhole reads it.
/// </summary>
public class myscene : MonoBehaviour {

	// 拾ったアイテムが入る
	public int item_idx;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
	}
}
