/*
 * Loading screen that waits one second, then loads build index 2 asynchronously and widens the bar
 * as progress grows.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;


public class loadingbarscript : MonoBehaviour
{
  private AsyncOperation ao;

    public GameObject loadingtext;
    public GameObject loadingbar;
	
    void Awake()
    {
	Time.timeScale=1f;
	loadingtext.GetComponent<Text>().text = Language.Get("loading");
    }
	

    void Start()
    {	
	StartCoroutine(LoadLevelWithRealProgress());
    }

    void Update()
    {
	}



    IEnumerator LoadLevelWithRealProgress()
    {
		yield return new WaitForSeconds(1f);
        ao = SceneManager.LoadSceneAsync(2);
        ao.allowSceneActivation = false;

        while (!ao.isDone)
        {
			// The width is progress × 300. Progress stops at 0.9 until activation is allowed, so
			// the bar reaches at most 270.
			loadingbar.GetComponent<RectTransform>().sizeDelta = new Vector2(ao.progress * 300f, 15f);
            if (ao.progress >= 0.9f)
            {
                ao.allowSceneActivation = true;
            }
            yield return null;
        }
		
		
		
    }
}
