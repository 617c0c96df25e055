using UnityEngine;

public class menuarac180 : MonoBehaviour {
 
	// Use this for initialization
	void Start () {
	// Puts the object at the world origin once, at start.
	this.transform.position = new Vector3(0,0,0);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
