using UnityEngine;

/// <summary>
/// Turns its object by -90 degrees about Y once at load.
/// </summary>
public class teslagameplayrotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void Awake()
	{
	// This rotation is relative to the current rotation, so each Awake adds another -90 degrees.
	transform.Rotate(new Vector3(0,-90,0));

	}
		void Update () {
	
	}
}
