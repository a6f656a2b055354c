/*
 * Logs a named console message for each pointer enter, exit, down, up and click event and for
 * selection, as the EventSystem delivers them to this object, so their order can be watched.
 */
using UnityEngine;
 
using UnityEngine.EventSystems; // Required when Using UI elements.
 


public class UiPressCheck : MonoBehaviour , IPointerDownHandler  , IPointerUpHandler , IPointerClickHandler ,
 IPointerEnterHandler , IPointerExitHandler ,  ISelectHandler
{

 	public void OnPointerEnter(PointerEventData eventData)
	{
		
		
		Debug.Log ("Pointer Enter") ;
	}
	public void OnPointerExit(PointerEventData eventData)
	{
		
		
		Debug.Log ("Pointer Exit") ;
	}
	/// <summary>
	/// A click comes only when press and release happen on the same object.
	/// </summary>
	public void OnPointerClick  (PointerEventData eventData) {

		Debug.Log ("Pointer Click") ;

	}
	public void OnPointerUp(PointerEventData eventData)
	{
 
		Debug.Log ("Pointer Up") ;
	}
	public void OnPointerDown (PointerEventData eventData){
		 
		Debug.Log ("Pointer Down") ;

	}
	public void OnSelect  (BaseEventData eventData ){
		 
 
		Debug.Log ("Select") ;

	}
}
