/*
 * Sets up the player's car when the scene loads, using a car number and a colour number saved in
 * PlayerPrefs. Awake fills two static float tables with that car's numbers. It then places the
 * wheel objects and the other objects from those tables, loads that car's prefab and engine clip
 * from Resources, and sizes the base object's BoxCollider. Cars below 14 also get a tint on the
 * object tagged "oyundakiarabalar". All work happens in Awake, so everything is placed before any
 * Start runs, and nothing changes afterwards.
 */
using UnityEngine;

public class surucuaracayarlama : MonoBehaviour {
/// <summary>
/// Awake writes lastikler[0] to lastikler[3], so the array needs at least four entries; each gets
/// one x,y,z triple from arababilgileri.
/// </summary>
public GameObject[] lastikler;
GameObject koyulanaraba;
/// <summary>
/// Stays 1 when no "kacinciaraba" key is saved, so the car-1 layout is the fallback. A saved value
/// outside 1 to 17 matches no branch and leaves both tables all zeros.
/// </summary>
private int kacinciaraba=1;
public GameObject arabatemelobject;
public GameObject parentobject;
/// <summary>
/// Awake indexes digerobjeler[0] to digerobjeler[5], so six entries are required; odd indices get
/// the mirrored x of the even index before them.
/// </summary>
public GameObject[] digerobjeler;
/// <summary>
/// Stays 1, the white tint, when no "arabarengi" key is saved.
/// </summary>
private int arabarengi=1;
/// <summary>
/// Static, so every instance shares it, and each Awake replaces it with a new array. It holds 21
/// values: four wheel triples (0-11), the collider center (12-14), the collider size (15-17) and
/// the car's local position (18-20).
/// </summary>
static float[]arababilgileri;
/// <summary>
/// Static and six long: one x,y,z for the first mirrored pairs (0-2) and one for the last pair
/// (3-5).
/// </summary>
static float[]digerbilgiler;
public GameObject enginesoundobject;
/// <summary>
/// Any Inspector value is replaced in Awake by the object tagged "MainCamera".
/// </summary>
public GameObject kamera1;

private void Start () {
		
}

/// <summary>
/// Runs once per instance before Start, so the load order is fixed: read prefs, fill tables, then
/// place objects, spawn the car, set the collider, play the sound and tint.
/// </summary>
private void Awake() {
// The tag lookup returns a single object, so only that camera is adjusted for car 15.
kamera1=GameObject.FindGameObjectWithTag("MainCamera");


	// Each key is read only if present, so a missing key keeps the field's default of 1.
	if(PlayerPrefs.HasKey("kacinciaraba"))
	{

		kacinciaraba=PlayerPrefs.GetInt("kacinciaraba");
	}
	if(PlayerPrefs.HasKey("arabarengi"))
	{

		arabarengi=PlayerPrefs.GetInt("arabarengi");
	}

	// Only car 15 moves the camera. The values are local, so they are relative to the camera's
	// parent, not to the world.
	if(kacinciaraba==15)
	{
		kamera1.transform.localPosition=new Vector3(0,4.14f,-5.96f);
		kamera1.transform.localRotation=Quaternion.Euler(19.76f,0,0);
		

	}

// New arrays start at zero, so any index a branch does not set, or every index when no branch
// matches, stays 0.
digerbilgiler=new float[6];
	arababilgileri=new float[21];

	// In each branch the four wheel triples share one y (0.351). Here wheel 0 is (0.69, 0.351,
	// 1.641) and wheel 2 is (-0.69, 0.351, -1.293).
	if(kacinciaraba==1)
	{
	arababilgileri[0]=0.69f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=1.641f ;
	arababilgileri[3]=0.69f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.293f ;
	arababilgileri[6]=-0.69f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.293f ;
	arababilgileri[9]=-0.69f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=1.641f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=0.15f ;
	arababilgileri[15]=1.68f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.23f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0.09f ;
	arababilgileri[20]= 0 ;

	// Only the x of index 0 and index 3 gets mirrored later, so for car 1 the first pair sits at x
	// = -0.461 and x = 0.461.
	digerbilgiler[0] = -0.461f;
	digerbilgiler[1]=0.357f;
	digerbilgiler[2]=-1.817f;
	 digerbilgiler[3]=-0.54f;
	 digerbilgiler[4]=0.879f;
	 digerbilgiler[5]=-1.993f;
	}
	else if(kacinciaraba==2)
	{
	arababilgileri[0]=0.708f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=1.258f ;
	arababilgileri[3]=0.708f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.32f ;
	arababilgileri[6]=-0.708f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.32f ;
	arababilgileri[9]=-0.708f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=1.258f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=0.03f ;
	arababilgileri[15]=1.68f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.04f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0.86f ;
	arababilgileri[20]= 0.019f ;

	digerbilgiler[0]=-0.509f;
	digerbilgiler[1]=0.325f	;
	digerbilgiler[2]=-1.856f;
	 digerbilgiler[3]=-0.529f;
	 digerbilgiler[4]=0.961f;
	 digerbilgiler[5]=-2.069f;
	}
	else if(kacinciaraba==3)
	{
	arababilgileri[0]=0.77f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=1.47f ;
	arababilgileri[3]=0.77f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.33f ;
	arababilgileri[6]=-0.77f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.33f ;
	arababilgileri[9]=-0.77f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=1.47f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=-0.03f ;
	arababilgileri[15]=1.88f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.61f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0.061f ;
	arababilgileri[20]=-0.03f ;

	digerbilgiler[0]=-0.532f;
	digerbilgiler[1]=0.336f;	
	digerbilgiler[2]=-2.166f;
	 digerbilgiler[3]=-0.595f;
	 digerbilgiler[4]=0.875f;
	 digerbilgiler[5]=-2.34f;

	}
	else if(kacinciaraba==4)
	{

	arababilgileri[0]=0.79f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=1.383f ;
	arababilgileri[3]=0.79f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.33f ;
	arababilgileri[6]=-0.79f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.33f ;
	arababilgileri[9]=-0.79f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=1.383f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=0.03f ;
	arababilgileri[15]=1.91f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.39f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0 ;
	arababilgileri[20]=0.06f ;

	digerbilgiler[0]=-0.614f;
	digerbilgiler[1]=0.383f;
	digerbilgiler[2]=-2.113f;
	 digerbilgiler[3]=-0.567f;
	 digerbilgiler[4]=0.935f;
	 digerbilgiler[5]=-2.23f;


	}
	else if(kacinciaraba==5)
	{

	arababilgileri[0]=0.76f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=1.641f ;
	arababilgileri[3]=0.76f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.117f ;
	arababilgileri[6]=-0.748f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.117f ;
	arababilgileri[9]=-0.748f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=1.641f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=0.15f ;
	arababilgileri[15]=1.68f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.23f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0.79f ;
	arababilgileri[20]= 0.16f ;

	digerbilgiler[0]=-0.58f;
	digerbilgiler[1]=0.319f;
	digerbilgiler[2]=-1.94f;
	 digerbilgiler[3]=-0.639f;
	 digerbilgiler[4]=0.898f;
	 digerbilgiler[5]=-2.164f;

	}
	else if(kacinciaraba==6)
	{
	 	arababilgileri[0]=0.82f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=1.323f ;
	arababilgileri[3]=0.82f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.33f ;
	arababilgileri[6]=-0.82f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.33f ;
	arababilgileri[9]=-0.82f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=1.323f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=-0.04f ;
	arababilgileri[15]=1.94f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.2f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0.05f ;
	arababilgileri[20]= 0.028f ;

	digerbilgiler[0]=-0.39f;
	digerbilgiler[1]=0.346f;
	digerbilgiler[2]=-2.077f;
	 digerbilgiler[3]=-0.567f;
	 digerbilgiler[4]=0.753f;
	 digerbilgiler[5]=-2.311f;

	}
	else if(kacinciaraba==7)
	{
	arababilgileri[0]=0.84f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=1.303f ;
	arababilgileri[3]=0.84f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.486f ;
	arababilgileri[6]=-0.84f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.486f ;
	arababilgileri[9]=-0.84f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=1.303f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=-0.04f ;
	arababilgileri[15]=1.97f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.26f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0.019f ;
	arababilgileri[20]= -0.19f ;

	digerbilgiler[0]=-0.0979f;
	digerbilgiler[1]=0.415f;
	digerbilgiler[2]=-2.205f;
	 digerbilgiler[3]=-0.397f;
	 digerbilgiler[4]=0.851f;
	 digerbilgiler[5]=-2.254f;

	}
else if(kacinciaraba==8)
	{
	// Here the wheel x values differ between the wheel pairs (0.84 and 0.9), so unlike car 1 the
	// wheels are not placed with one shared track width.
	arababilgileri[0]=0.84f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=1.303f ;
	arababilgileri[3]=0.9f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.468f ;
	arababilgileri[6]=-0.9f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.468f ;
	arababilgileri[9]=-0.84f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=1.303f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=-0.04f ;
	arababilgileri[15]=2.09f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.26f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0.062f ;
	arababilgileri[20]= -0.05f ;

	digerbilgiler[0]=-0.151f;
	digerbilgiler[1]=0.371f;
	digerbilgiler[2]=-2.145f;
	 digerbilgiler[3]=-0.635f;
	 digerbilgiler[4]=0.851f;
	 digerbilgiler[5]=-2.254f;

	}
	else if(kacinciaraba==9)
	{
	arababilgileri[0]=0.847f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=1.428f ;
	arababilgileri[3]=0.847f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.28f ;
	arababilgileri[6]=-0.847f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.28f ;
	arababilgileri[9]=-0.847f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=1.428f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=0.08f ;
	arababilgileri[15]=2.03f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.32f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0.669f ;
	arababilgileri[20]= 0.173f ;

	digerbilgiler[0]=-0.118f;
	digerbilgiler[1]=0.25f;
	digerbilgiler[2]=-2.004f;
	 digerbilgiler[3]=-0.631f;
	 digerbilgiler[4]=0.851f;
	 digerbilgiler[5]=-2.217f;

	}
	else if(kacinciaraba==10)
	{
	arababilgileri[0]=0.847f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=1.428f ;
	arababilgileri[3]=0.854f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.28f ;
	arababilgileri[6]=-0.863f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.28f ;
	arababilgileri[9]=-0.847f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=1.428f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=0.08f ;
	arababilgileri[15]=2.03f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.32f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0.685f;
	arababilgileri[20]= 0.198f ;

	digerbilgiler[0]=-0.6919f;
	digerbilgiler[1]=0.392f;
	digerbilgiler[2]=-1.965f;
	 digerbilgiler[3]=-0.56399f;
	 digerbilgiler[4]=0.91f;
	 digerbilgiler[5]=-2.161f;

	}
	else if(kacinciaraba==11)
	{
	arababilgileri[0]=0.93f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=1.582f ;
	arababilgileri[3]=0.973f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.28f ;
	arababilgileri[6]=-0.973f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.28f ;
	arababilgileri[9]=-0.93f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=1.582f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=0.2f ;
	arababilgileri[15]=2.26f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.29f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0.05f ;
	arababilgileri[20]= 0.319f ;

		digerbilgiler[0]=-0.134f;
	digerbilgiler[1]=0.299f;
	digerbilgiler[2]=-2.016f;
	 digerbilgiler[3]=-0.609f;
	 digerbilgiler[4]=0.874f;
	 digerbilgiler[5]=-2.085f;

	}
	else if(kacinciaraba==12)
	{
	arababilgileri[0]=0.81f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=1.441f ;
	arababilgileri[3]=0.85f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.272f ;
	arababilgileri[6]=-0.86f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.272f ;
	arababilgileri[9]=-0.81f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=1.441f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=0.2f ;
	arababilgileri[15]=2.01f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.29f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0.01f ;
	arababilgileri[20]= 0.16f ;

	digerbilgiler[0]=-0.648f;
	digerbilgiler[1]=0.43f;
	digerbilgiler[2]=-1.882f;
	 digerbilgiler[3]=-0.609f;
	 digerbilgiler[4]=0.874f;
	 digerbilgiler[5]=-2.08f;

	}
	else if(kacinciaraba==13)
	{
		arababilgileri[0]=0.86f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=1.686f ;
	arababilgileri[3]=0.9f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.067f ;
	arababilgileri[6]=-0.9f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.067f ;
	arababilgileri[9]=-0.85f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=1.686f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=0.26f ;
	arababilgileri[15]=2.12f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.41f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0.099f ;
	arababilgileri[20]= 0.478f ;

	digerbilgiler[0]=-0.084f;
	digerbilgiler[1]=0.564f;
	digerbilgiler[2]=-1.96f;
	 digerbilgiler[3]=-0.609f;
	 digerbilgiler[4]=0.874f;
	 digerbilgiler[5]=-2.055f;

	}
	else if(kacinciaraba==14)
	{
		arababilgileri[0]=0.794f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=2.02f ;
	arababilgileri[3]=0.794f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.067f ;
	arababilgileri[6]=-0.794f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.067f ;
	arababilgileri[9]=-0.794f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=2.02f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=0.37f ;
	arababilgileri[15]=1.88f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.76f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0.84f ;
	arababilgileri[20]= 0.44f ;

	digerbilgiler[0]=0.518f;
	digerbilgiler[1]=0.254f;
	digerbilgiler[2]=-1.817f;
	 digerbilgiler[3]=-0.689f;
	 digerbilgiler[4]=0.987f;
	 digerbilgiler[5]=-2.099f;

	}
	else if(kacinciaraba==15)
	{

	// Car 15's values go with the camera move made earlier for the same car number.
	arababilgileri[0]=0.849f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=2.77f ;
	arababilgileri[3]=0.849f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.067f ;
	arababilgileri[6]=-0.849f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.067f ;
	arababilgileri[9]=-0.849f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=2.77f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=0.69f ;
	arababilgileri[15]=2.02f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=5.72f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=1.51f ;
	arababilgileri[20]= 0.75f ;

	digerbilgiler[0]=-0.708f;
	digerbilgiler[1]=0.285f;
	digerbilgiler[2]=-2.171f;
	 digerbilgiler[3]=-0.83f;
	 digerbilgiler[4]=1.45f;
	 digerbilgiler[5]=-2.326f;

	}
	else if(kacinciaraba==16)
	{
			arababilgileri[0]=0.794f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=2.03f ;
	arababilgileri[3]=0.794f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-1.033f ;
	arababilgileri[6]=-0.794f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-1.033f ;
	arababilgileri[9]=-0.794f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=2.03f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=0.37f ;
	arababilgileri[15]=1.88f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.76f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0.3f ;
	arababilgileri[20]= 0.45f ;
 digerbilgiler[0]=-0.565f;
	digerbilgiler[1]=0.254f;
	digerbilgiler[2]=-1.9f;
	 digerbilgiler[3]=-0.512f;
	 digerbilgiler[4]=0.942f;
	 digerbilgiler[5]=-2.062f;

	}
	else if(kacinciaraba==17)
	{
	arababilgileri[0]=0.666f;
	arababilgileri[1]=0.351f ;
	arababilgileri[2]=1.869f ;
	arababilgileri[3]=0.701f ;
	arababilgileri[4]=0.351f ;
	arababilgileri[5]=-0.998f ;
	arababilgileri[6]=-0.701f;
	arababilgileri[7]=0.351f;
	arababilgileri[8]=-0.998f ;
	arababilgileri[9]=-0.666f ;
	arababilgileri[10]=0.351f ;
	arababilgileri[11]=1.869f ;
	arababilgileri[12]=0 ;
	arababilgileri[13]=0.54f ;
	arababilgileri[14]=0.37f ;
	arababilgileri[15]=1.7f ;
	arababilgileri[16]=0.75f ;
	arababilgileri[17]=4.21f ; 
	arababilgileri[18]=0 ;
	arababilgileri[19]=0.625f ;
	arababilgileri[20]= 0.568f ;

	// With x = 0, the mirrored position 0 * -1 is also 0, so digerobjeler[0] and [1] both sit at
	// the same point (0, 0.67, -1.327).
	digerbilgiler[0]=0f;
	digerbilgiler[1]=0.67f;
	digerbilgiler[2]=-1.327f;

	 digerbilgiler[3]=-0.585f;
	 digerbilgiler[4]=0.639f;
	 digerbilgiler[5]=-1.737f;

	}

	// Each wheel takes three consecutive table entries. Wheel n uses indices 3n, 3n+1 and 3n+2.
	lastikler[0].transform.localPosition = new Vector3(arababilgileri[0], arababilgileri[1], arababilgileri[2]);
	lastikler[1].transform.localPosition = new Vector3(arababilgileri[3], arababilgileri[4], arababilgileri[5]);
	lastikler[2].transform.localPosition = new Vector3(arababilgileri[6], arababilgileri[7], arababilgileri[8]);
	lastikler[3].transform.localPosition = new Vector3(arababilgileri[9], arababilgileri[10], arababilgileri[11]);

	  // Builds the Resources path from the car number, e.g. car 15 loads
	  // "hazirarabalarprefabslar/araba15". The `as GameObject` cast gives null if the result is
	  // not a GameObject.
	  koyulanaraba =Instantiate(Resources.Load("hazirarabalarprefabslar/araba"+kacinciaraba.ToString())) as GameObject;
				// The parent is set before the position. Assigning a parent keeps the world
				// position, so setting localPosition afterwards is what makes the offset from
				// entries 18-20 count in the parent's space.
				koyulanaraba.transform.parent=parentobject.transform ;
				koyulanaraba.transform.localPosition=new Vector3(arababilgileri[18],arababilgileri[19],arababilgileri[20]);
	// Center comes from entries 12-14 and size from 15-17. For car 1 this gives center (0, 0.54,
	// 0.15) and size (1.68, 0.75, 4.23).
	arabatemelobject.GetComponent<BoxCollider>().center=new Vector3(arababilgileri[12],arababilgileri[13],arababilgileri[14]);
	arabatemelobject.GetComponent<BoxCollider>().size=new Vector3(arababilgileri[15],arababilgileri[16],arababilgileri[17]);

// Cars 1-13 and 17, and any value below 14 including 0 or negatives, position all six objects.
// Cars 14-16, and any value from 18 up, take the else branch.
if(kacinciaraba<14 || kacinciaraba==17)
{digerobjeler[0].transform.localPosition = new Vector3(digerbilgiler[0], digerbilgiler[1], digerbilgiler[2]);
	// Odd indices mirror the x of the entry before them. For car 1, objects 0 and 2 go to (-0.461,
	// 0.357, -1.817) and objects 1 and 3 to (0.461, 0.357, -1.817).
	digerobjeler[1].transform.localPosition = new Vector3(digerbilgiler[0]*-1, digerbilgiler[1], digerbilgiler[2]);
	digerobjeler[2].transform.localPosition = new Vector3(digerbilgiler[0], digerbilgiler[1], digerbilgiler[2]);
	digerobjeler[3].transform.localPosition = new Vector3(digerbilgiler[0]*-1, digerbilgiler[1], digerbilgiler[2]);
	digerobjeler[4].transform.localPosition = new Vector3(digerbilgiler[3], digerbilgiler[4], digerbilgiler[5]);
	digerobjeler[5].transform.localPosition = new Vector3(digerbilgiler[3]*-1, digerbilgiler[4], digerbilgiler[5]);
}
else
{digerobjeler[0].SetActive(false);
	digerobjeler[1].SetActive(false);
	digerobjeler[2].transform.localPosition = new Vector3(digerbilgiler[0], digerbilgiler[1], digerbilgiler[2]);
	digerobjeler[3].transform.localPosition = new Vector3(digerbilgiler[0]*-1, digerbilgiler[1], digerbilgiler[2]);
	digerobjeler[4].transform.localPosition = new Vector3(digerbilgiler[3], digerbilgiler[4], digerbilgiler[5]);
	digerobjeler[5].transform.localPosition = new Vector3(digerbilgiler[3]*-1, digerbilgiler[4], digerbilgiler[5]);}
	
// The clip path also uses the car number, e.g. "aracmotorsesleri/motorseslerihazir3". The `as
// AudioClip` cast yields null if the loaded asset is missing or of another type.
enginesoundobject.GetComponent<AudioSource>().clip=Resources.Load("aracmotorsesleri/motorseslerihazir"+kacinciaraba.ToString()) as AudioClip;
// Playback starts right in Awake, so the engine sound begins as soon as the scene loads.
enginesoundobject.GetComponent<AudioSource>().Play();


// Only cars below 14 are tinted. Cars 14-17 keep whatever colour their material already has.
if(kacinciaraba<14)
{
		// Colour numbers 1 to 9 each set the material's "_Color". Any other saved number matches
		// no branch and leaves the colour unchanged.
		if(arabarengi==1)
	{
		// Each branch does its own tag lookup and reads `.material`. Only the single object
		// returned by the lookup, and its MeshRenderer, are tinted.
		GameObject.FindGameObjectWithTag("oyundakiarabalar").GetComponent<MeshRenderer>().material.SetColor("_Color",Color.white);
	}
	else if(arabarengi==2)
	{

		GameObject.FindGameObjectWithTag("oyundakiarabalar").GetComponent<MeshRenderer>().material.SetColor("_Color",Color.black);
		
	}
	else if(arabarengi==3)
	{

		// Color32 takes byte channels from 0 to 255. Alpha 255 in every custom colour here keeps
		// the tint fully opaque.
		GameObject.FindGameObjectWithTag("oyundakiarabalar").GetComponent<MeshRenderer>().material.SetColor("_Color",new Color32(212,118,0,255));
		
	}
	else if(arabarengi==4)
	{

		GameObject.FindGameObjectWithTag("oyundakiarabalar").GetComponent<MeshRenderer>().material.SetColor("_Color",new Color32(212,0,153,255));
		
	}

		else if(arabarengi==5)
	{

		GameObject.FindGameObjectWithTag("oyundakiarabalar").GetComponent<MeshRenderer>().material.SetColor("_Color",new Color32(240,0,0,255));
		
	}
	else if(arabarengi==6)
	{

		GameObject.FindGameObjectWithTag("oyundakiarabalar").GetComponent<MeshRenderer>().material.SetColor("_Color",new Color32(96,17,233,255));
		
	}

	else if(arabarengi==7)
	{

		GameObject.FindGameObjectWithTag("oyundakiarabalar").GetComponent<MeshRenderer>().material.SetColor("_Color",new Color32(13,202,219,255));
		
	}

	else if(arabarengi==8)
	{

		GameObject.FindGameObjectWithTag("oyundakiarabalar").GetComponent<MeshRenderer>().material.SetColor("_Color",new Color32(24,234,104,255));
		
	}
	

	else if(arabarengi==9)
	{
	
	GameObject.FindGameObjectWithTag("oyundakiarabalar").GetComponent<MeshRenderer>().material.SetColor("_Color",new Color32(197,130,12,255));
		
	}
}

}


}
