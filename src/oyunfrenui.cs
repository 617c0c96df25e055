/*
 * Passes pointer down and up on this UI element to velocitytest.frendugmesipress as true and then
 * false.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class oyunfrenui : MonoBehaviour, IPointerDownHandler,IPointerUpHandler {
	private bool pressing = false;
	public GameObject surucu;
	private velocitytest mainscript;

	/// <summary>
	/// surucu must hold a velocitytest, or the pointer calls fail on null.
	/// </summary>
	void Awake(){
		mainscript = surucu.GetComponent<velocitytest>();
	}
	
	public void OnPointerDown (PointerEventData eventData)
	{
		pressing = true;
		mainscript.frendugmesipress(pressing);
	} 
	public void OnPointerUp (PointerEventData eventData)
	{
		
		pressing = false;
		mainscript.frendugmesipress(pressing);
	} 
}
