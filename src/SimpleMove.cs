/*
 * MoveIt shifts the object along x by speed times frame time, e.g. speed 5 at 0.02 s moves 0.1.
 */
using UnityEngine;

public class SimpleMove : MonoBehaviour {

	public float speed = 0 ;

	public void MoveIt () {
		gameObject.transform.position = new Vector3( gameObject.transform.position.x + (speed*Time.deltaTime) ,
		                                 gameObject.transform.position.y ,
		                                 gameObject.transform.position.z );
	}
	 
}
