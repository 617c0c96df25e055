using UnityEngine;

public class test : MonoBehaviour {

	// Use this for initialization

	void Start () {
	
		// "04" parses as 4 and is then divided by 20, so the result is 0.2.
		print((float.Parse("04")/20).ToString());

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
