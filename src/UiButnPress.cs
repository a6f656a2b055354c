/*
 * Moves Obj while a pointer is held on this UI element: OnPointerDown sets MoveIt, OnPointerUp
 * clears it, and Update shifts Obj each frame by speed times frame time along x, or along y when
 * VerticalMove is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UiButnPress : MonoBehaviour , IPointerDownHandler  , IPointerUpHandler  {


	public GameObject Obj;
	public float speed = 0 ;
	public bool MoveIt;

	public bool VerticalMove ;
 
	// Update is called once per frame
	void Update () {

		if(VerticalMove == false &&
		   MoveIt == true
		   ){
			// Negative speed moves left or down; speed 100 at 0.016 s moves 1.6 units per frame.
			Obj.transform.position = new Vector3( Obj.transform.position.x + (speed*Time.deltaTime) ,
	                                      Obj.transform.position.y ,
	                                      Obj.transform.position.z );
		}

		if(VerticalMove == true  &&
		   MoveIt == true)
		{
			Obj.transform.position = new Vector3(Obj.transform.position.x  ,
			                                     Obj.transform.position.y + (speed*Time.deltaTime) , 
			                                     Obj.transform.position.z );
		}

	}

	public void OnPointerUp (PointerEventData eventData) {
		MoveIt = false ;

	}
	public void OnPointerDown  (PointerEventData eventData) {
		
	 	MoveIt = true ;

	}
}
