using UnityEngine;
using System.Collections;

public class RotateSimple : MonoBehaviour {

	public float RotateSpeed =90;

 	IEnumerator Start () {

		while(true){
			// Each step turns RotateSpeed degrees about -Z. A wait never ends before the next
			// frame, so there is at most one step per frame.
			transform.Rotate(Vector3.back * RotateSpeed);
			yield return new WaitForSeconds(0.01f );
		}
	}

	 void OnEnable () {
		StartCoroutine(Again());
	}

	 IEnumerator Again () {
		
		while(true){
			transform.Rotate(Vector3.back * RotateSpeed);
			yield return new WaitForSeconds(0.01f );
		}
		
	}

}
