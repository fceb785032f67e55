/*
 * Drives the car script jCar through the scene host and checks what it sets on wheel colliders,
 * gears, the engine AudioSource and the distance counter. Each test builds a car with Car, runs
 * frames with Host.Frame, Host.Run or Spin, and then reads the results. Car adds no WheelCollider
 * itself, yet the tests expect four of them under the car after the first frame. Spin writes every
 * collider's rpm before each frame, so gears, torque, pitch and distance respond to a known wheel
 * speed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DrivingTests : SceneTest {
	/// <summary>A car as its scene holds it: four wheel meshes, a body, an engine sound and a steering wheel.</summary>
	static jCar Car() {
		GameObject go = new GameObject("car");
		go.AddComponent<Rigidbody>();
		go.AddComponent<AudioSource>();
		jCar car = go.AddComponent<jCar>();
		car.wheelFR = Wheel(go, 0.8f, 1.2f);
		car.wheelFL = Wheel(go, -0.8f, 1.2f);
		car.wheelBR = Wheel(go, 0.8f, -1.2f);
		car.wheelBL = Wheel(go, -0.8f, -1.2f);
		car.direksiyon = new GameObject("steering").AddComponent<Direction>();
		return car;
	}
	static Transform Wheel(GameObject car, float x, float z) {
		// Parenting under the car is what lets the car's GetComponentsInChildren find whatever is
		// added to these wheels.
		Transform t = new GameObject("wheel").transform;
		t.parent = car.transform;
		t.localPosition = new Vector3(x, 0.25f, z);
		return t;
	}

	[Fact]
	public void TurningTheSteeringWheelLeftTurnsTheFrontWheelsLeft() {
		jCar car = Car();
		Host.Frame();
		// One frame runs before the click at (20, 270), and two run after it before the steer
		// angles are read.
		Host.Click(20, 270);
		Host.Frame();
		Host.Frame();

		WheelCollider[] wheels = car.GetComponentsInChildren<WheelCollider>();
		Assert.Equal(4, wheels.Length);
		// The first two colliders found must read -30 to three decimal places, and the last two
		// must read exactly 0.
		Assert.Equal(-30, wheels[0].steerAngle, 3);
		Assert.Equal(-30, wheels[1].steerAngle, 3);
		Assert.Equal(0, wheels[2].steerAngle);
		Assert.Equal(0, wheels[3].steerAngle);
	}

	/// <summary>Runs physics steps with every wheel spinning at rpm, as the ground would make them.</summary>
	static void Spin(jCar car, float rpm, float seconds) {
		// Each frame counts as 0.02 s, so the frame count is seconds / 0.02 rounded: 0.4 gives 20,
		// 0.3 gives 15 and 3 gives 150. The rpm is written again before every frame, so each step
		// sees the given rpm whatever the previous step left.
		for (int i = (int)System.Math.Round(seconds / 0.02f); i > 0; i--) {
			foreach (WheelCollider col in car.GetComponentsInChildren<WheelCollider>())
				col.rpm = rpm;
			Host.Frame();
		}
	}

	[Fact]
	public void GearsShiftUpAboveAndDownBelowTheirRpmIntoReverseAndBack() {
		jCar car = Car();
		car.speed = 1;
		Host.Frame();
		Spin(car, 500, 0.4f);
		// After 20 frames at 500 rpm the gear is 2, it is still 2 after 40 more frames, and after
		// 15 more (75 frames, 1.5 s) it is 3.
		Assert.Equal(2, car.CurrentGear);
		Spin(car, 500, 0.8f);
		Assert.Equal(2, car.CurrentGear);
		Spin(car, 500, 0.3f);
		Assert.Equal(3, car.CurrentGear);

		// With the wheels stopped, 150 frames bring the gear to 1, and 5 frames with speed -1
		// bring it to 0.
		Spin(car, 0, 3);
		Assert.Equal(1, car.CurrentGear);
		car.speed = -1;
		Spin(car, 0, 0.1f);
		Assert.Equal(0, car.CurrentGear);
		car.speed = 1;
		Spin(car, 0, 0.1f);
		Assert.Equal(1, car.CurrentGear);
	}

	[Fact]
	public void ShiftsWaitOneSecondAfterAnUpshiftAndATenthAfterADownshift() {
		jCar car = Car();
		car.automatic = false;
		Host.Frame();
		// Three shift calls within one frame leave the gear at 2.
		car.ShiftUp();
		car.ShiftUp();
		car.ShiftDown();
		Assert.Equal(2, car.CurrentGear);
		Host.Run(1.02f);
		// After 1.02 s, only one of the two back-to-back downshifts takes effect; after a further
		// 0.12 s, another one does.
		car.ShiftDown();
		car.ShiftDown();
		Assert.Equal(1, car.CurrentGear);
		Host.Run(0.12f);
		car.ShiftDown();
		Assert.Equal(0, car.CurrentGear);
	}

	[Fact]
	public void BrakeHoldsAllFourWheelsAndAnInactiveCheckObjectHoldsIt() {
		jCar car = Car();
		car.brakeButton = true;
		// Two frames with brakeButton held put car.brakeTorque on every collider; one frame after
		// release they read 0.
		Host.Frame();
		Host.Frame();
		WheelCollider[] wheels = car.GetComponentsInChildren<WheelCollider>();
		Assert.All(wheels, w => Assert.Equal(car.brakeTorque, w.brakeTorque));

		car.brakeButton = false;
		Host.Frame();
		Assert.All(wheels, w => Assert.Equal(0, w.brakeTorque));

		// With an inactive checkForActive object, the brakes stay on and the same click that
		// steered in the first test leaves every steerAngle at 0.
		car.checkForActive = new GameObject("check");
		car.checkForActive.SetActive(false);
		Host.Click(20, 270);
		Host.Frame();
		Host.Frame();
		Assert.All(wheels, w => Assert.Equal(car.brakeTorque, w.brakeTorque));
		Assert.All(wheels, w => Assert.Equal(0, w.steerAngle));
	}

	[Fact]
	public void TorqueEasesInIsCutAboveTheWantedRpmAndReversesWithGeri() {
		jCar car = Car();
		car.speed = 1;
		Host.Frame();
		WheelCollider[] wheels = car.GetComponentsInChildren<WheelCollider>();
		// First gear (9) at the curve's first step (0.6), eased 10%.
		Assert.Equal(100 * 9 * 0.6f * 0.1f, wheels[0].motorTorque, 3);
		Assert.Equal(0, wheels[2].motorTorque);
		// A single 0.02 s frame at 2000 rpm is enough to cut the torque to 0, and with geri set
		// the torque becomes negative.
		Spin(car, 2000, 0.02f);
		Assert.Equal(0, wheels[0].motorTorque);

		car.geri = true;
		Spin(car, 0, 0.02f);
		Assert.True(wheels[0].motorTorque < 0);
	}

	[Fact]
	public void EngineSoundPitchesWithRpmAndStopsAfterTheTimeout() {
		jCar car = Car();
		AudioSource engine = car.GetComponent<AudioSource>();
		Host.Frame();
		Spin(car, 100, 1);
		Assert.True(engine.isPlaying);
		// If MotorRPM were 1300, the expected pitch would be 1 + 800 / 2000 × 2.5 = 2.
		Assert.Equal(1 + (car.MotorRPM - 500) / 2000 * 2.5f, engine.pitch, 3);
		// The sound must still play 2 s after the wheels stop, with pitch 1, and be stopped by 4.5
		// s.
		Spin(car, 0, 2);
		Assert.True(engine.isPlaying);
		Assert.Equal(1, engine.pitch);
		Spin(car, 0, 2.5f);
		Assert.False(engine.isPlaying);
	}

	[Fact]
	public void DistanceIsWhatTheDrivenWheelsRolled() {
		jCar car = Car();
		Host.Frame();
		// 60 rpm for 50 frames is one full turn, so the distance is one circumference; for a
		// radius of 0.5 that is about 3.14, compared to two decimals.
		Spin(car, 60, 1);
		Assert.Equal(2 * Mathf.PI * car.wheelRadius, car.TotalDistance, 2);
	}

	[Fact]
	public void TractorWheelsTakeTheirFrontAndBackRadii() {
		jCar car = Car();
		car.isTractor = true;
		// Only BackWheelRadius is set; the expected front radius of 1.5 comes from the script, and
		// the radii are listed in the order the colliders are found.
		car.BackWheelRadius = 2;
		Host.Frame();
		Assert.Equal(new[] { 1.5f, 1.5f, 2f, 2f }, car.GetComponentsInChildren<WheelCollider>().Select(w => w.radius));
	}

	[Fact]
	public void ForwardReverseButtonTogglesGeriAndItsPicture() {
		jCar car = Car();
		vites button = new GameObject("vites").AddComponent<vites>();
		button.car = car;
		button.ileri = new Texture2D();
		button.geri = new Texture2D();
		Host.Frame();
		Assert.Same(button.ileri, button.vitesstyle.normal.background);
		// Each click at (420, 100) flips geri and swaps the style's background between the two
		// textures, so the second click restores the first state.
		Host.Click(420, 100);
		Host.Frame();
		Assert.True(car.geri);
		Assert.Same(button.geri, button.vitesstyle.normal.background);
		Host.Click(420, 100);
		Host.Frame();
		Assert.False(car.geri);
		Assert.Same(button.ileri, button.vitesstyle.normal.background);
	}
}
