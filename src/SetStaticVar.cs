/*
 * Button handler that copies SetBool into the static GunRange.Unlimited flag.
 */
using UnityEngine;

public class SetStaticVar : MonoBehaviour {

	public bool SetBool;

 
	public void SetStaticVariable (){

		GunRange.Unlimited = SetBool ;

	}

}
