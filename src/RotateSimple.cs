using UnityEngine;
using System.Collections;

public class RotateSimple : MonoBehaviour {

	public float RotateSpeed =90;
	bool started;

 	IEnumerator Start () {
		started = true;

		while(true){
			// Each step turns RotateSpeed degrees about -Z. A wait never ends before the next
			// frame, so there is at most one step per frame.
			transform.Rotate(Vector3.back * RotateSpeed);
			yield return new WaitForSeconds(0.01f );
		}
	}

	 void OnEnable () {
		// Start runs the first loop; a loop stopped by SetActive(false) starts again here.
		if(started)
			StartCoroutine(Again());
	}

	 IEnumerator Again () {
		
		while(true){
			transform.Rotate(Vector3.back * RotateSpeed);
			yield return new WaitForSeconds(0.01f );
		}
		
	}

}
