/*
 * Plays the engine sound of the car shown in the menu. Other classes reach it through Instance,
 * which is set only once Start has run.
 */
using UnityEngine;

public class menuaracsesleri : MonoBehaviour {
 public AudioClip[] motorsesleri;
    private AudioSource motorsesi1;
    private int arabakacta;
public Animator motorsesianim;
    public static menuaracsesleri Instance { get; private set; }

    // Use this for initialization
    void Start () {
	Instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	}
public void aracsayisi(int sayi)
{
 // sayi counts from 1, and the volume starts at 0 before the animator state plays.
 GetComponent<AudioSource>().volume = 0f;
  GetComponent<AudioSource>().clip = motorsesleri[sayi-1];
  GetComponent<AudioSource>().Play();
 motorsesianim.Play("motorsesiduzu");
}
 public void motorsesikapat()
{
motorsesianim.Play("motorsesitersi");
}
public void ilkmotorsesi()
{
  motorsesianim.Play("motorsesiduzu");
}
}
