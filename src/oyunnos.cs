/*
 * Forwards pointer down and up on this UI element to velocitytest.nosdugmesipress as true and then
 * false.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class oyunnos : MonoBehaviour, IPointerDownHandler,IPointerUpHandler {
	private bool pressing = false;
	public GameObject surucu;
	private velocitytest mainscript;
	

	/// <summary>
	/// surucu must carry velocitytest, or every press hits null.
	/// </summary>
	void Awake(){
		mainscript = surucu.GetComponent<velocitytest>();
	}
	
	public void OnPointerDown (PointerEventData eventData)
	{
		pressing = true;
		mainscript.nosdugmesipress(pressing);
	} 
	public void OnPointerUp (PointerEventData eventData)
	{
		
		
		
		pressing = false;
		mainscript.nosdugmesipress(pressing);
		
	} 
}
