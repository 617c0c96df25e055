using UnityEngine;

public class agacrenderquene : MonoBehaviour {
public Material[] agacmaterials;
	// Use this for initialization
	void Start () {
	// Only elements 0 and 1 change; -1 means use the shader's own queue.
	for(int i=1;i<=agacmaterials.Length;i++)
	{
	if(i==1)
	agacmaterials[0].renderQueue = -1;
	else
	agacmaterials[1].renderQueue = -1;
	}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
