/*
 * Every two seconds, once the car passes a road segment's slot, that segment is moved one full
 * loop ahead.
 */
using UnityEngine;

public class yololusturma : MonoBehaviour
{
    public GameObject[] yollar;
    private int yolkackere;
    public GameObject araba;
    private int kacinciyol = 1;
    // Use this for initialization
    void Start()
    {
        InvokeRepeating("yolabak", 1.0f, 2.0f);
    }

    void Update ()
    {
    }

    void yolabak()
    {
         if (araba.transform.position.z > 216 * kacinciyol + yolkackere + 20)
          {
              // Example: k=1, offset 0, car beyond z=236, segment 0 jumps to z=4320.
              yollar[kacinciyol - 1].transform.position = new Vector3(200, 0, 216 * kacinciyol + yolkackere + 4320 - 216);
              kacinciyol = kacinciyol + 1;
              // Wraps after twenty segments.
              if (kacinciyol == 21)
              {
                kacinciyol = 1;
                yolkackere = yolkackere + 4320;

              }
          }
      }
    
}
