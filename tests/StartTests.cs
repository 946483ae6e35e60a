using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine, as a new run of the game does.</summary>
public abstract class SceneTest {

	protected SceneTest()
	{
		Engine.Reset();
		MainMenu.boatselect = false;
	}

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines)
			Assert.True(Scenes.Run(line), line);
	}
}

public class StartTests : SceneTest {

	[Fact]
	public void BoatButtonOnTheMenuLoadsTheFirstLevelAndItsClockRuns()
	{
		Scenes.Start(0);
		Run("click 700 600", "wait 1");
		Assert.StartsWith("scene 1\n", Scenes.Listing());
		Assert.Contains("label \"01:29\" timestyle", Scenes.Listing());
	}
}
