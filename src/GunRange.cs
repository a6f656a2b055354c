/*
 * Holds one static flag, Unlimited, false until something sets it.
 */
using UnityEngine;

public class GunRange : MonoBehaviour {

	public static bool Unlimited;

}
