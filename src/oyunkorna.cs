/*
 * Forwards pointer down and up on this UI element to velocitytest.arabakornaplay as true and then
 * false.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class oyunkorna : MonoBehaviour,IPointerDownHandler,IPointerUpHandler {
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
		mainscript.arabakornaplay(pressing);
	} 
	public void OnPointerUp (PointerEventData eventData)
	{
		
		
		
		pressing = false;
		mainscript.arabakornaplay(pressing);
		
	} 
}
