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
		Transform t = new GameObject("wheel").transform;
		t.parent = car.transform;
		t.localPosition = new Vector3(x, 0.25f, z);
		return t;
	}

	[Fact]
	public void TurningTheSteeringWheelLeftTurnsTheFrontWheelsLeft() {
		jCar car = Car();
		Host.Frame();
		Host.Click(20, 270);
		Host.Frame();
		Host.Frame();

		WheelCollider[] wheels = car.GetComponentsInChildren<WheelCollider>();
		Assert.Equal(4, wheels.Length);
		Assert.Equal(-30, wheels[0].steerAngle, 3);
		Assert.Equal(-30, wheels[1].steerAngle, 3);
		Assert.Equal(0, wheels[2].steerAngle);
		Assert.Equal(0, wheels[3].steerAngle);
	}
}
