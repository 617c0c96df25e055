/*
 * Runs the splash scene. Awake writes PlayerPrefs defaults, and Start sets up ads and then loads
 * scene index 1 in the background after three seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;


//http://answers.unity3d.com/questions/888854/how-to-predict-and-set-the-loading-time-with-async.html


public class splashscreen : MonoBehaviour {
	private AdmobAds admobscript;
	
	public static splashscreen Instance {get; private set;}
	
	private GameObject AdMobadobject;
	
	
	// Use this for initialization
	void Start () {
		AdmobAds.Instance.ilkgiris();
		
		StartCoroutine(LoadLevelWithRealProgress());
	}
	

	void Awake (){
		Instance = this;
		PlayerPrefs.SetInt("starttobeginmi", 1);
		
		PlayerPrefs.SetInt("ilkacilis", 1);
		
		if(!PlayerPrefs.HasKey("kontrolsensor")){
			PlayerPrefs.SetInt("kontrolsensor", 0);
		}
		
		if(!PlayerPrefs.HasKey("menukacincigiris")){
			PlayerPrefs.SetInt("menukacincigiris", 0);
		}
		
		// This is rewritten on every launch, so multiplayeryeni.ilkgiris reads 5, which matches
		// none of its modes.
		PlayerPrefs.SetInt("multiplayeroyunmu", 5);
		
		PlayerPrefs.SetInt ("kacincireklam", 2);
		
		
		// Existing keys keep their values; only a first run writes the defaults.
		if(!PlayerPrefs.HasKey("kacinciharitaacik")){
			PlayerPrefs.SetInt("kacinciharitaacik", 1);
		}
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private AsyncOperation ao;
	IEnumerator LoadLevelWithRealProgress()
	{
		yield return new WaitForSeconds(3);
		ao = SceneManager.LoadSceneAsync(1);
		// With activation held back, Unity stops loading progress at 0.9. The loop switches scenes
		// only then, and isDone turns true after activation.
		ao.allowSceneActivation = false;
		while(!ao.isDone)
		{
			if(ao.progress>=0.9f){
				ao.allowSceneActivation = true;
			}
			yield return null;
		}
		
	}
}
