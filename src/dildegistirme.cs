using UnityEngine;

public class dildegistirme : MonoBehaviour {
private static string[] turkcedili;
 	// Use this for initialization
	void Start () {
	// Static, so this array is shared by every instance and replaced on each Start.
	turkcedili = new string[13];
	turkcedili[0]="müzik"; 
	}
	
	// Update is called once per frame
	void Update () {
	}
}
