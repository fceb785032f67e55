/*
 * Checks that the path followers collect a path's children and move between them, and that several
 * scripts log expected lines for positions and touches. Logged captures console output around a
 * frame or a set of Host.Touch calls, and the text is compared whole.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class WorldTests : SceneTest {
	[Fact]
	public void AnimalsWanderAtTheirSpeedBetweenThePathsChildren() {
		Transform path = new GameObject("path").transform;
		// Two points 20 units apart; the followers are expected to list only the children, not the
		// path itself.
		Transform[] points = { new GameObject("a").transform, new GameObject("b").transform };
		points[0].parent = path;
		points[1].parent = path;
		points[1].position = new Vector3(20, 0, 0);
		Pathfollower animal = new GameObject("animal").AddComponent<Pathfollower>();
		animal.path = path;
		SimplePathFollow other = new GameObject("other").AddComponent<SimplePathFollow>();
		other.path = path;
		other.transform.position = new Vector3(10, 0, 0);
		Host.Frame();
		Assert.Equal(new[] { points[0], points[1] }, animal.pathpoint);
		Assert.Equal(new[] { points[0], points[1] }, other.pathpoint);

		Vector3 start = animal.transform.position;
		Host.Frame();
		// The animal moves 7 × 0.02 = 0.14 units in one frame, compared to three decimals.
		Assert.Equal(7 * 0.02f, Vector3.Distance(start, animal.transform.position), 3);
		HashSet<Transform> targets = new HashSet<Transform>();
		// Targets from both followers over 1000 frames (20 s) are pooled, so together they must
		// reach both points.
		for (int i = 0; i < 1000; i++) {
			Host.Frame();
			targets.Add(animal.SpawnPoint);
			targets.Add(other.SpawnPoint);
		}
		Assert.Equal(new HashSet<Transform>(points), targets);
	}

	[Fact]
	public void ScriptsLogWhatTheyMeet() {
		new GameObject("high").AddComponent<practicescriptinunity>().transform.position = new Vector3(3, 6, 0);
		new GameObject("low").AddComponent<practicescriptinunity>().transform.position = new Vector3(4, 5, 0);
		string log = Logged(() => Host.Frame());
		// Carriage returns are removed so the comparison holds on Windows line endings.
		Assert.Equal("3\n4\nI'm about to hit the ground!\n", log.Replace("\r", ""));

		GameObject animal = new GameObject("animal");
		animal.AddComponent<Collider>();
		animal.AddComponent<Pathfollower>();
		GameObject power = new GameObject("power");
		power.AddComponent<Collider>();
		GameObject enemy = new GameObject("enemy");
		enemy.AddComponent<Collider>().isTrigger = true;
		enemy.AddComponent<enemies>();
		GameObject crocodile = new GameObject("CROCODILE");
		crocodile.AddComponent<Collider>();
		// The three touches run in this order, and the expected lines must appear in that order.
		log = Logged(() => {
			Host.Touch(animal, power);
			Host.Touch(enemy, power);
			Host.Touch(enemy, crocodile);
		});
		Assert.Equal("hhhhhhhhhhh\nCalled Collider\nCalled Collider\nCar Parked\n", log.Replace("\r", ""));
	}
}
