using UnityEngine;

public class arachareket : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Moves 30 units per second along its local forward axis, independent of frame rate.
	this.transform.Translate(Vector3.forward*30f*Time.deltaTime);
	}
}
