using UnityEngine;

public class qualitytestdeneme : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Index 1 in the project's quality list; it gives a different tier if that list is
		// reordered.
		QualitySettings.SetQualityLevel(1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
