/*
 * Turns the camera by device motion: with a gyroscope it follows the gyro attitude, otherwise, or
 * once AccEnable switches acc on, it yaws by sideways tilt and takes pitch from a slider. Start
 * puts the camera under a new camParent, so the fixed gyro turn sits on the parent while the
 * camera's local rotation follows the sensor. Holding mouse buttons narrows the field of view and
 * releasing the left button sets it to 80.
 */
using UnityEngine;
using UnityEngine.UI;

public class RotateCameraBySensor : MonoBehaviour {

	bool gyroBool;
	Gyroscope gyro;

	Quaternion rotFix;
	 
	bool  @bool;
	public bool acc;
	public float AccSpeed=2;
	public float YyDif;

	public GameObject  SliderObj ;
	// Use this for initialization
	void Start () {

 	Screen.orientation = ScreenOrientation.LandscapeLeft;

	Transform par = transform.parent;
	GameObject camParent = new GameObject("camParent");
	camParent.transform.position = transform.position;
	transform.parent = camParent.transform;
	camParent.transform.parent = par;
			 
		gyroBool = Input.isGyroAvailable;

		if(gyroBool){
			gyro = Input.gyro;
			gyro.enabled = true;
 
			camParent.transform.eulerAngles = new Vector3(90, 90, 0);
			// rotFix is a half turn about z, applied after the attitude in Update.
			rotFix = new Quaternion(0, 0, 1, 0);
		}  
		else{
			acc = true ;
		}
	}
	
	// Update is called once per frame
	void Update () { 	

		if(acc == false ){
			SliderObj.SetActive(false);
			if(gyroBool){
				Quaternion camRot = gyro.attitude * rotFix;
				transform.localRotation = camRot;
 
				if (Input.GetMouseButton(0))
					GetComponent<Camera> ().fieldOfView =60 ;
				if (Input.GetMouseButton(1))
					GetComponent<Camera> ().fieldOfView =30 ;
				if (Input.GetMouseButtonUp(0))
					GetComponent<Camera> ().fieldOfView =80 ;
			}
		}

		if (acc == true ) {
			SliderObj.SetActive(true);
			Vector3 dir = Vector3.zero;
			// Only x tilt is used, normalized if longer than 1 and scaled by frame time and
			// AccSpeed: tilt 0.5 at 0.02 s with speed 2 yaws 0.02 degrees.
			dir.x = Input.acceleration.x ;
			if(dir.sqrMagnitude>1)
				dir.Normalize();
			dir *= Time.deltaTime;
			transform.Rotate(0, dir.x*AccSpeed,0) ;

			transform.eulerAngles
				= new Vector3(YyDif, transform.eulerAngles.y, transform.eulerAngles.z);

			// When SliderObj is set its value replaces YyDif as pitch, and roll is then forced to
			// 0.
			if(SliderObj){
				transform.eulerAngles
					= new Vector3(SliderObj. GetComponent<Slider>().value, transform.eulerAngles.y, transform.eulerAngles.z);
				}

			transform.eulerAngles
				= new Vector3( transform.eulerAngles.x,transform.eulerAngles.y, 0);

			if (Input.GetMouseButton(0))
				GetComponent<Camera> ().fieldOfView =70 ;
			if (Input.GetMouseButton(1))
				GetComponent<Camera> ().fieldOfView =60 ;
			if (Input.GetMouseButtonUp(0))
				GetComponent<Camera> ().fieldOfView =80 ;
		}
		 	
	}

	public void AccEnable (){

		acc = !acc ;
	}

 
		 
}
