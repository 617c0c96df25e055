/*
 * Runs the car upgrade shop. For each of 17 cars it keeps three two-digit stat levels, stored
 * together as one string in PlayerPrefs, and shows them as bar widths, prices and image states.
 * Other classes choose a car through degerdegistir, which sets hangiaraba. The three button
 * handlers then charge through UIManagerMenu.Instance, raise one stat of that car by 3, save the
 * whole string and redraw the bars. Start must run first, since it sets Instance and fills the
 * arrays the handlers read.
 */
using UnityEngine;
using UnityEngine.UI;

public class menudatabase : MonoBehaviour
{
/// <summary>
/// Cap per car as a six-digit int. Each stat's cap is read by slicing its decimal text, so entry 1,
/// 333333, gives 33, 33 and 33.
/// </summary>
static int[] sondegerler;
/// <summary>
/// Current levels per car, six characters each: two digits per stat, in the order power, handling,
/// brake.
/// </summary>
private string[] kayitlidegerler;
/// <summary>
/// All 17 entries joined end to end, the form written to and read from PlayerPrefs.
/// </summary>
private string kayitlidegerlerlong;
/// <summary>
/// Zero-based index of the car the buttons act on, set only by degerdegistir.
/// </summary>
private int hangiaraba;
public Transform panel1;
public Transform panel2;
public Transform panel3;
public Transform panel4;
public Transform panel5;
public Transform panel6;
static RectTransform panel1transform;
static RectTransform panel2transform;
static RectTransform panel3transform;
static RectTransform panel4transform;
static RectTransform panel5transform;
static RectTransform panel6transform;
public GameObject[] imageler;
public Text [] fiyatlar;

 public static menudatabase Instance { get; private set; }
// Use this for initialization
	void Start () 
	{
	Instance=this;
	
	panel1transform = panel1.GetComponent<RectTransform>();
	 panel2transform = panel2.GetComponent<RectTransform>();
	 panel3transform = panel3.GetComponent<RectTransform>();
	 panel4transform = panel4.GetComponent<RectTransform>();
	 panel5transform = panel5.GetComponent<RectTransform>();
	 panel6transform = panel6.GetComponent<RectTransform>();

kayitlidegerler = new string[17];
// Default levels, 17 × 6 = 102 digits. Car 0 starts at "121212", which is 12 in each stat.
kayitlidegerlerlong = "121212151515181518211818242424243027273030273330303333333633333636364236424242303030181818424242424242";
if(PlayerPrefs.HasKey("kayitlidegerler"))
{
// A saved string shorter than the defaults keeps its saved start and takes the rest from the
// defaults, so cars with no saved entry begin at default levels. A saved string of equal or
// greater length is used as it is.
if(PlayerPrefs.GetString("kayitlidegerler").Length < kayitlidegerlerlong.Length)
{
kayitlidegerlerlong = PlayerPrefs.GetString("kayitlidegerler")+kayitlidegerlerlong.Substring(PlayerPrefs.GetString("kayitlidegerler").Length,kayitlidegerlerlong.Length-PlayerPrefs.GetString("kayitlidegerler").Length);
}
else
{
kayitlidegerlerlong = PlayerPrefs.GetString("kayitlidegerler");
}
}
         
// Cuts the string into six-character entries; anything past 102 characters is not read.
for (int i=0;i<17;i++)
       {
       kayitlidegerler[i] = kayitlidegerlerlong.Substring(6*i,6);       
       }
    
	sondegerler = new int[17];
sondegerler[0] = 303030;
sondegerler[1] = 333333;
sondegerler[2] = 363336;
sondegerler[3] = 393636;
sondegerler[4] = 424242;
sondegerler[5] = 424845;
sondegerler[6] = 454848;
sondegerler[7] = 455148;
sondegerler[8] = 485151;
sondegerler[9] = 515451;
sondegerler[10] = 515454;
sondegerler[11] = 546054;
sondegerler[12] = 606060;
sondegerler[13] = 484848;
sondegerler[14] = 363636;
sondegerler[15] = 606060;
sondegerler[16] = 606060;

  // For car 0, shows the first image of each stat pair while the stat is below its cap, and the
  // second once it has reached it.
  for (int i=0;i<3;i++) 
  {
			if(int.Parse(kayitlidegerler[0].Substring(i*2,2))<int.Parse(sondegerler[0].ToString().Substring(i*2,2)))
			{
			imageler[0+2*i].SetActive(true);
			imageler[1+2*i].SetActive(false);
			}
			else
			{
			imageler[0+2*i].SetActive(false);
			imageler[1+2*i].SetActive(true);
			}
			
  }
  // Selects car 0 so that prices and bars are filled in before any button is pressed.
  degerdegistir(0); 
	}
	
/// <summary>
/// Buys one power step for the selected car. For car 0 at "121212" the price is 12*100/3 = 400 with
/// integer division. With at least 400 money and 12 below the cap of 30, it charges 400, changes
/// the entry to "151212", shows 500 as the next price and scales the current bar to 15/60 = 0.25.
/// </summary>
public void powerbutton()
 {
// Without enough money errorcal is called. With enough money but the stat already at its cap,
// nothing happens.
if(UIManagerMenu.Instance.money >= (int.Parse(kayitlidegerler[hangiaraba].Substring(0,2))*100/3))
{
if(int.Parse(kayitlidegerler[hangiaraba].Substring(0,2))< int.Parse(sondegerler[hangiaraba].ToString().Substring(0,2)))
 {
 UIManagerMenu.Instance.cashcal();
 UIManagerMenu.Instance.moneydatabaseeksilt(int.Parse(kayitlidegerler[hangiaraba].Substring(0,2))*100/3);
 kayitlidegerler[hangiaraba] = (int.Parse(kayitlidegerler[hangiaraba].Substring(0,2))+3).ToString() + kayitlidegerler[hangiaraba].Substring(2,4);
// A car without a tier record gets "000" first, so the Substring calls below have three characters
// to read.
if(!PlayerPrefs.HasKey("kacincikademe"+hangiaraba))
{
PlayerPrefs.SetString("kacincikademe"+hangiaraba,"000");
}
// Replaces the first digit with the tier 6-(cap-level)/3. With a cap of 30 and a new level of 15
// that is 6-5 = 1, so "000" becomes "100"; the other two digits stay.
PlayerPrefs.SetString("kacincikademe"+hangiaraba,((6-(int.Parse(sondegerler[hangiaraba].ToString().Substring(0,2))-int.Parse(kayitlidegerler[hangiaraba].Substring(0,2)))/3).ToString() + PlayerPrefs.GetString("kacincikademe"+hangiaraba).Substring(1,2)));
// Rebuilds and saves the whole string so the levels of every car are stored together.
kayitlidegerlerlong = string.Empty;
for(int i=0;i<17;i++)
    {
    kayitlidegerlerlong = kayitlidegerlerlong + kayitlidegerler[i].Substring(0,6) ;
    }
fiyatlar[0].text = (int.Parse(kayitlidegerler[hangiaraba].Substring(0,2))*100/3).ToString();
PlayerPrefs.SetString("kayitlidegerler",kayitlidegerlerlong);
// Panels 4 to 6 show the current levels on the same 1/60 scale as the cap bars in panels 1 to 3.
panel4transform.localScale = new Vector3((float.Parse(kayitlidegerler[hangiaraba].Substring(0,2))/60.0f),.85f,1f);
panel5transform.localScale = new Vector3((float.Parse(kayitlidegerler[hangiaraba].Substring(2,2))/60.0f),.85f,1f);
panel6transform.localScale = new Vector3((float.Parse(kayitlidegerler[hangiaraba].Substring(4,2))/60.0f),.85f,1f);
// At the cap, the stat's pair switches to its second image and image 6 is hidden, the same state
// degerdegistir sets.
if(int.Parse(kayitlidegerler[hangiaraba].Substring(0,2))== int.Parse(sondegerler[hangiaraba].ToString().Substring(0,2)))
 {
 imageler[0].SetActive(false);
 imageler[1].SetActive(true);
 imageler[6].SetActive(false);
 } 
 } 
}
 else
 {
	 UIManagerMenu.Instance.errorcal();
 }
 }
 /// <summary>
 /// Same flow as powerbutton, for the handling digits (characters 2 and 3), writing fiyatlar[1],
 /// the middle tier digit and images 2, 3 and 7.
 /// </summary>
 public void handlingbutton()
 {
if(UIManagerMenu.Instance.money >= (int.Parse(kayitlidegerler[hangiaraba].Substring(2,2))*100/3))
{
if(int.Parse(kayitlidegerler[hangiaraba].Substring(2,2))< int.Parse(sondegerler[hangiaraba].ToString().Substring(2,2)))
 {
 UIManagerMenu.Instance.cashcal();
 UIManagerMenu.Instance.moneydatabaseeksilt(int.Parse(kayitlidegerler[hangiaraba].Substring(2,2))*100/3);
kayitlidegerler[hangiaraba] = kayitlidegerler[hangiaraba].Substring(0,2) + (int.Parse(kayitlidegerler[hangiaraba].Substring(2,2))+3).ToString()+kayitlidegerler[hangiaraba].Substring(4,2);
if(!PlayerPrefs.HasKey("kacincikademe"+hangiaraba))
{
PlayerPrefs.SetString("kacincikademe"+hangiaraba,"000");
}
// Keeps tier digits one and three and replaces the middle one.
PlayerPrefs.SetString("kacincikademe"+hangiaraba,(PlayerPrefs.GetString("kacincikademe"+hangiaraba).Substring(0,1) + (6-(int.Parse(sondegerler[hangiaraba].ToString().Substring(2,2))-int.Parse(kayitlidegerler[hangiaraba].Substring(2,2)))/3).ToString() + PlayerPrefs.GetString("kacincikademe"+hangiaraba).Substring(2,1)));
kayitlidegerlerlong = string.Empty;
for(int i=0;i<17;i++)
    {
    kayitlidegerlerlong = kayitlidegerlerlong + kayitlidegerler[i].Substring(0,6) ;
    }
fiyatlar[1].text = (int.Parse(kayitlidegerler[hangiaraba].Substring(2,2))*100/3).ToString();
PlayerPrefs.SetString("kayitlidegerler",kayitlidegerlerlong);
panel4transform.localScale = new Vector3((float.Parse(kayitlidegerler[hangiaraba].Substring(0,2))/60.0f),.85f,1f);
panel5transform.localScale = new Vector3((float.Parse(kayitlidegerler[hangiaraba].Substring(2,2))/60.0f),.85f,1f);
panel6transform.localScale = new Vector3((float.Parse(kayitlidegerler[hangiaraba].Substring(4,2))/60.0f),.85f,1f);
if(int.Parse(kayitlidegerler[hangiaraba].Substring(2,2))== int.Parse(sondegerler[hangiaraba].ToString().Substring(2,2)))
 {
 imageler[2].SetActive(false);
 imageler[3].SetActive(true);
 imageler[7].SetActive(false);
 } 
 } 
}
 else
 {
	 UIManagerMenu.Instance.errorcal();
 }
 }
 /// <summary>
 /// Same flow for the brake digits (characters 4 and 5), writing fiyatlar[2], the last tier digit
 /// and images 4, 5 and 8.
 /// </summary>
 public void brakebutton()
 {
if(UIManagerMenu.Instance.money >= (int.Parse(kayitlidegerler[hangiaraba].Substring(4,2))*100/3))
{
if(int.Parse(kayitlidegerler[hangiaraba].Substring(4,2))< int.Parse(sondegerler[hangiaraba].ToString().Substring(4,2)))
 {
 UIManagerMenu.Instance.cashcal();
 UIManagerMenu.Instance.moneydatabaseeksilt(int.Parse(kayitlidegerler[hangiaraba].Substring(4,2))*100/3);
kayitlidegerler[hangiaraba] = kayitlidegerler[hangiaraba].Substring(0,4) + (int.Parse(kayitlidegerler[hangiaraba].Substring(4,2))+3).ToString();
if(!PlayerPrefs.HasKey("kacincikademe"+hangiaraba))
{
PlayerPrefs.SetString("kacincikademe"+hangiaraba,"000");
}
// Keeps the first two tier digits and replaces the last one.
PlayerPrefs.SetString("kacincikademe"+hangiaraba,(PlayerPrefs.GetString("kacincikademe"+hangiaraba).Substring(0,2) + (6-(int.Parse(sondegerler[hangiaraba].ToString().Substring(4,2))-int.Parse(kayitlidegerler[hangiaraba].Substring(4,2)))/3).ToString()));
kayitlidegerlerlong = string.Empty;
for(int i=0;i<17;i++)
    {
    kayitlidegerlerlong = kayitlidegerlerlong + kayitlidegerler[i].Substring(0,6) ;
    }
fiyatlar[2].text = (int.Parse(kayitlidegerler[hangiaraba].Substring(4,2))*100/3).ToString();
PlayerPrefs.SetString("kayitlidegerler",kayitlidegerlerlong);
panel4transform.localScale = new Vector3((float.Parse(kayitlidegerler[hangiaraba].Substring(0,2))/60.0f),.85f,1f);
panel5transform.localScale = new Vector3((float.Parse(kayitlidegerler[hangiaraba].Substring(2,2))/60.0f),.85f,1f);
panel6transform.localScale = new Vector3((float.Parse(kayitlidegerler[hangiaraba].Substring(4,2))/60.0f),.85f,1f);
if(int.Parse(kayitlidegerler[hangiaraba].Substring(4,2))== int.Parse(sondegerler[hangiaraba].ToString().Substring(4,2)))
 {
 imageler[4].SetActive(false);
 imageler[5].SetActive(true);
 imageler[8].SetActive(false);
 } 
 } 
  }
 else
 {
	 UIManagerMenu.Instance.errorcal();
 }
}
 /// <summary>
 /// Selects a car by zero-based index and redraws everything for it; clicksolsag passes suankiaraba
 /// - 1.
 /// </summary>
 public void degerdegistir(int kacinciaraba)
 {
 hangiaraba = kacinciaraba;
		fiyatlar[0].text = (int.Parse(kayitlidegerler[kacinciaraba].Substring(0,2))*100/3).ToString();
		fiyatlar[1].text = (int.Parse(kayitlidegerler[kacinciaraba].Substring(2,2))*100/3).ToString();
		fiyatlar[2].text = (int.Parse(kayitlidegerler[kacinciaraba].Substring(4,2))*100/3).ToString();

		// Cap bars are scaled by cap/60, so car 12, with a cap of 60, fills its bars at scale 1.
		panel1transform.localScale = new Vector3((float.Parse(sondegerler[kacinciaraba].ToString().Substring(0,2))/60.0f),.85f,1f);
		panel2transform.localScale = new Vector3((float.Parse(sondegerler[kacinciaraba].ToString().Substring(2,2))/60.0f),.85f,1f);
		panel3transform.localScale = new Vector3((float.Parse(sondegerler[kacinciaraba].ToString().Substring(4,2))/60.0f),.85f,1f);

		panel4transform.localScale = new Vector3((float.Parse(kayitlidegerler[kacinciaraba].Substring(0,2))/60.0f),.85f,1f);
		panel5transform.localScale = new Vector3((float.Parse(kayitlidegerler[kacinciaraba].Substring(2,2))/60.0f),.85f,1f);
		panel6transform.localScale = new Vector3((float.Parse(kayitlidegerler[kacinciaraba].Substring(4,2))/60.0f),.85f,1f);
  // For each stat i, images 2i and 6+i are shown while the level is below the cap, and image 2i+1
  // once the cap is reached.
  for (int i=0;i<3;i++) 
  {
			if(int.Parse(kayitlidegerler[kacinciaraba].Substring(i*2,2))<int.Parse(sondegerler[kacinciaraba].ToString().Substring(i*2,2)))
			{
			imageler[0+2*i].SetActive(true);
			imageler[1+2*i].SetActive(false);
			imageler[6+i].SetActive(true);
			}
			else
			{
			imageler[0+2*i].SetActive(false);
			imageler[1+2*i].SetActive(true);
			imageler[6+i].SetActive(false);
			}
  }
 }

}
