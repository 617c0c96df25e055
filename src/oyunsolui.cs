/*
 * Reports pointer down and up on this UI element to velocitytest.solabas as true and then false.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class oyunsolui : MonoBehaviour, IPointerDownHandler,IPointerUpHandler {
	private bool pressing = false;
	public GameObject surucu;
	private velocitytest mainscript;
	

	/// <summary>
	/// surucu must carry velocitytest, or presses hit null.
	/// </summary>
	void Awake(){
		mainscript = surucu.GetComponent<velocitytest>();
	}
	
	public void OnPointerDown (PointerEventData eventData)
	{
		pressing = true;
		mainscript.solabas(pressing);
	} 
	public void OnPointerUp (PointerEventData eventData)
	{
		
		
		
		pressing = false;
		mainscript.solabas(pressing);
		
	} 
}
