/*
 * Tells velocitytest.hizdugmesipress that the button is held, sending true on pointer down and
 * false on pointer up.
 */
using UnityEngine;
using SA.Android.Utilities;
using UnityEngine.EventSystems;

//http://forum.unity3d.com/threads/simple-ui-onguipointerdown-pointerup-event-script-uses-c.269820/
public class oyungazui : MonoBehaviour, IPointerDownHandler,IPointerUpHandler {
	private bool pressing = false;
	public GameObject surucu;
	private velocitytest mainscript;
	

	/// <summary>
	/// The lookup runs once, so surucu must be assigned and carry velocitytest before Awake.
	/// </summary>
	void Awake(){
		mainscript = surucu.GetComponent<velocitytest>();
	}
	
	public void OnPointerDown (PointerEventData eventData)
	{
		pressing = true;
		mainscript.hizdugmesipress(pressing);
	} 
	public void OnPointerUp (PointerEventData eventData)
	{
		
		
		
		pressing = false;
		mainscript.hizdugmesipress(pressing);
		
	} 
	
	
}
