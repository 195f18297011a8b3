using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DrivingTests
{
	[Fact]
	public void PlayerInputReadsArrowsSpaceAndTilt()
	{
		BotController.Inputer inputer = new BotController.Inputer();
		Input.keys.Clear();
		Input.keys.UnionWith(new[] { KeyCode.UpArrow, KeyCode.Space });
		Input.acceleration = new Vector3(0.5f, 0, 0);
		inputer.SetInput();
		Assert.Equal((1, 0, true, 0.5f), (inputer.accelerate, inputer.brake, inputer.fire, inputer.tiltAmount));
		Input.keys.Clear();
		Input.keys.Add(KeyCode.DownArrow);
		Input.acceleration = Vector3.zero;
		inputer.SetInput();
		Assert.Equal((0, 1, false, 0f), (inputer.accelerate, inputer.brake, inputer.fire, inputer.tiltAmount));
		Input.keys.Clear();
	}
}
