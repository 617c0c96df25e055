/*
 * Loading screen that opens the scene whose build index is stored under "hangibolumyuklenecek", or
 * 2 if there is none, after preloading an interstitial through the AdmobAds object tagged
 * admobads. The bar is set to fixed widths across three one-second waits, and then the load runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;


public class loadingbargameplay : MonoBehaviour
{
	
    private int hangibolumyuklenecek = 2;	
    private AdmobAds admobscript;  
	private GameObject AdMobadobject;
	  private AsyncOperation ao;

    public GameObject loadingtext;
    public GameObject loadingbar;
	
    void Awake()
    {
	// Restores normal time, because the WaitForSeconds calls below would never finish while
	// timeScale is 0.
	Time.timeScale=1f;
	if(PlayerPrefs.HasKey("hangibolumyuklenecek"))
	{
    hangibolumyuklenecek = PlayerPrefs.GetInt("hangibolumyuklenecek");
	}
	loadingtext.GetComponent<Text>().text = Language.Get("loading");
    }
	

    void Start()
    {	
		AdMobadobject = GameObject.FindGameObjectWithTag("admobads");
        admobscript = AdMobadobject.GetComponent<AdmobAds>();
	  admobscript.interstialyukle();
	StartCoroutine(LoadLevelWithRealProgress());
    }

    void Update()
    {
	}



    IEnumerator LoadLevelWithRealProgress()
    {
		yield return new WaitForSeconds(1f);
		loadingbar.GetComponent<RectTransform>().sizeDelta = new Vector2(120f, 15f);
		yield return new WaitForSeconds(1f);
		loadingbar.GetComponent<RectTransform>().sizeDelta = new Vector2(180f, 15f);
		yield return new WaitForSeconds(1f);
		loadingbar.GetComponent<RectTransform>().sizeDelta = new Vector2(240f, 15f);
	
        ao = SceneManager.LoadSceneAsync(hangibolumyuklenecek);
        // With activation held, progress stops at 0.9. When it gets there, the bar is set to 0.9 ×
        // 300 = 270 and the scene is allowed to open.
        ao.allowSceneActivation = false;

        while (!ao.isDone)
        {
            if (ao.progress >= 0.9f)
            {
			loadingbar.GetComponent<RectTransform>().sizeDelta = new Vector2(ao.progress * 300f, 15f);
                ao.allowSceneActivation = true;
            }
            yield return null;
        }
		
		
		
    }
}
