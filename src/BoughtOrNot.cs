/*
 * Unity component holding a single public Bought flag and no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoughtOrNot : MonoBehaviour {

	public bool Bought;

	 
}
