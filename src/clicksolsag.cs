/*
 * Lets the player browse cars in the menu, keeping one object of arabalar active at a time, and
 * turns the tagged front parts of the shown car with the device accelerometer. suankiaraba counts
 * from 1 while arabalar counts from 0. The arrow clicks keep it between 1 and arabasayisi and pass
 * each change to the UI, sound and database singletons.
 */
using UnityEngine;


public class clicksolsag : MonoBehaviour
{
    public GameObject[] arabalar;
    private int suankiaraba = 1;
    private static int arabasayisi=17;
    private GameObject silinecekaraba;
    private float smoothSpeed = 10f;
    public static clicksolsag Instance { get; private set; }
private float myXaceel;
private float myYaceel;
private GameObject[] ontakimlar;
Vector3 tmp;
    void Awake()
    {
        Instance = this;


    }
    void Start()
    {
    ontakimlar = GameObject.FindGameObjectsWithTag("ontakimlar"); 
    }

    // Update is called once per frame
    void Update()
    {
    }

void LateUpdate()
    {
        Vector3 deviceAcceleration = Vector3.zero;
        deviceAcceleration.x = -Input.acceleration.y;
        deviceAcceleration.z = -Input.acceleration.x;
        deviceAcceleration.y = -Input.acceleration.z;

        // Each car switch clears the list. FindGameObjectsWithTag returns only active objects, so
        // the search in the next frame finds the parts of the car now shown.
        if (ontakimlar != null)
        {
            foreach (GameObject ontakim in ontakimlar)
            {
                tmp = ontakim.transform.localEulerAngles;
                // Eases each part's local Y toward -40 times the sideways tilt. An acceleration.x
                // of 0.5 gives z = -0.5 and a target of 20 degrees.
                tmp.y = Mathf.LerpAngle(ontakim.transform.localEulerAngles.y, deviceAcceleration.z * -40f, 20 * Time.deltaTime);
                ontakim.transform.localEulerAngles = tmp;
            }
        }
        else
        {
            ontakimlar = GameObject.FindGameObjectsWithTag("ontakimlar"); 
        }
    }
	/// <summary>
	/// Takes a 0-based index and informs only menudatabase, not the UI or the sound.
	/// </summary>
	public void kullanilanaraciayarla(int araba)
	{
	ontakimlar = null;

        arabalar[suankiaraba - 1].SetActive(false);
        arabalar[araba].SetActive(true);
        suankiaraba = (araba+1);


        menudatabase.Instance.degerdegistir(araba);
	}


    public void solClicked()
    {
        if (suankiaraba != 1)
        {
		ontakimlar = null;

            arabalar[suankiaraba - 1].SetActive(false);
            arabalar[suankiaraba - 2].SetActive(true);
            suankiaraba -= 1;
            arabadegistir();
        }
    }

    public void sagClicked()
    {
        if(suankiaraba != arabasayisi)
        {
		ontakimlar = null;

        arabalar[suankiaraba - 1].SetActive(false);
        arabalar[suankiaraba].SetActive(true);
        suankiaraba += 1;
        arabadegistir();
        }
    }
	public void arabadegistir()
    {
	UIManagerMenu.Instance.arabadegistir(suankiaraba);
	menuaracsesleri.Instance.aracsayisi(suankiaraba);
	// The UI and sound get the 1-based number, menudatabase the 0-based index.
	menudatabase.Instance.degerdegistir(suankiaraba-1);
    }
}
