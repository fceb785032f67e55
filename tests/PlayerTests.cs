/*
 * Checks that the player script DemoRpgCharaCS resets the static kill count when it starts, counts
 * a kill on touching a trigger with enemies and removes that enemy, while a plain trigger counts
 * nothing and stays.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest {
	[Fact]
	public void EnteringAnEnemysTriggerCountsAKillAndTheEnemyIsGone() {
		GameObject player = new GameObject("player");
		player.AddComponent<Collider>();
		player.AddComponent<DemoRpgCharaCS>();
		GameObject enemy = new GameObject("enemy");
		enemy.AddComponent<Collider>().isTrigger = true;
		enemy.AddComponent<enemies>();
		GameObject tree = new GameObject("tree");
		tree.AddComponent<Collider>().isTrigger = true;
		// The count is set to 3 before the first frame, so reading 0 afterwards shows the reset.
		DemoRpgCharaCS.kills = 3;
		Host.Frame();
		Assert.Equal(0, DemoRpgCharaCS.kills);

		Host.Touch(player, tree);
		Host.Touch(player, enemy);
		Host.Frame();

		Assert.Equal(1, DemoRpgCharaCS.kills);
		Assert.Null(GameObject.Find("enemy"));
		Assert.NotNull(GameObject.Find("tree"));
	}
}
