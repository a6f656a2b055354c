/*
 * Checks the camera's gyro and tilt modes, a spinner and a mover, with Input set before the first
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MotionTests : SceneTest {
	RotateCameraBySensor SensorCamera () {
		var sensor = Add<RotateCameraBySensor>("camera");
		sensor.gameObject.AddComponent<Camera>();
		sensor.SliderObj = new GameObject("slider");
		sensor.SliderObj.AddComponent<Slider>().value = 20;
		return sensor;
	}

	[Fact]
	public void GyroTurnsCameraUnderCamParentUntilSwitched () {
		Input.isGyroAvailable = true;
		Input.gyro.attitude = Quaternion.Euler(10, 20, 30);
		Input.mouseButtons[1] = true;
		var sensor = SensorCamera();
		Frames(1);
		Assert.Equal("camParent", sensor.transform.parent.gameObject.name);
		Same(Quaternion.Euler(90, 90, 0), sensor.transform.parent.rotation);
		// (0,0,1,0) is a half turn about z, applied after the gyro attitude.
		Same(Input.gyro.attitude * new Quaternion(0, 0, 1, 0), sensor.transform.localRotation);
		Assert.False(sensor.SliderObj.activeSelf);
		Assert.Equal(30, sensor.GetComponent<Camera>().fieldOfView);
		sensor.AccEnable();
		Frames(1);
		Assert.True(sensor.SliderObj.activeSelf);
		Assert.Equal(20, sensor.transform.eulerAngles.x, 3);
		Assert.Equal(60, sensor.GetComponent<Camera>().fieldOfView);
	}

	[Fact]
	public void TiltTurnsAboutYWithSliderPitch () {
		Input.acceleration = new Vector3(2, 0, 0);
		Input.mouseButtons[0] = true;
		var sensor = SensorCamera();
		sensor.YyDif = 45;
		Frames(1, 0.5f);
		Same(Quaternion.Euler(20, 1, 0), sensor.transform.rotation);
		Assert.True(sensor.SliderObj.activeSelf);
		Assert.Equal(70, sensor.GetComponent<Camera>().fieldOfView);
		// The button stays held; only its up flag changes, and the field of view then goes from 70
		// to 80.
		Input.mouseButtonsUp[0] = true;
		Frames(1, 0.5f);
		Assert.Equal(80, sensor.GetComponent<Camera>().fieldOfView);
	}

	[Fact]
	public void SpinnerTurnsAboutMinusZEachStep () {
		var spinner = Add<RotateSimple>();
		spinner.RotateSpeed = 10;
		Frames(1);
		// -10 after one 0.1 s frame at speed 10, so the turn is per frame, not scaled by
		// deltaTime.
		Same(Quaternion.Euler(0, 0, -10), spinner.transform.rotation);
		Frames(1);
		Same(Quaternion.Euler(0, 0, -20), spinner.transform.rotation);
	}

	[Fact]
	public void MoveStepGrowsXBySpeedTimesDeltaTime () {
		var move = Add<SimpleMove>();
		move.speed = 4;
		Frames(1, 0.5f);
		// Called after the frame, when Time.deltaTime still holds 0.5: 4 × 0.5 = 2.
		move.MoveIt();
		Assert.Equal(2, move.transform.position.x);
	}
}
