/*
 * Turns each ruzgartirbun object 1.5 degrees per frame about its local forward axis.
 */
using UnityEngine;

public class ruzgartirbunleri : MonoBehaviour {

	public GameObject[] ruzgartirbun;

	
	void Start () {
		
	}

	
	void LateUpdate () {
		for(int i=0;i<ruzgartirbun.Length;i++){
			ruzgartirbun[i].transform.Rotate(Vector3.forward, 1.5f, Space.Self);
		}
	}
}
