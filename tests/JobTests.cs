using UnityEngine;
using Xunit;

// Each test runs a job of the example on a fresh engine.
public class JobTests
{
	public JobTests()
	{
		Engine.Reset();
		// Clearing Instance lets the job's first AdManager become the instance; the counter
		// restarts the Ads job's game-over count from zero.
		AdManager.Instance = null;
		AdManager.gameoverCounter = 0;
	}

	[Fact]
	public void Scores() => Assert.Equal("score 25, best 40, stars 50", Jobs.Scores());

	[Fact]
	public void Ads() => Assert.Equal(@"instance AdManager, second gone True, listener AdManager
RemovedAds, 6 game overs: AppLovin 0, Unity none, rewards 0
5: AppLovin 0, Unity none, rewards 0
6th, iOS: AppLovin 1, Unity none, rewards 1, preloaded True
6, Android: AppLovin 0, Unity rewarded, rewards 1
6, none loaded: AppLovin 0, Unity rewarded, rewards 1; no reward: AppLovin 0, Unity plain, rewards 0", Jobs.Ads());

	[Fact]
	public void SongShop() => Assert.Equal(@"playing Song0; locked: 30 Purchase
unlocked: Choose, 20 stars left
too few stars, unpaid: 60 Purchase
chosen: Selected, saved 1, playing Song1
chosen again: 2 played
preview: playing Song2", Jobs.SongShop());

	[Fact]
	public void Hammer() => Assert.Equal(@"own Rigidbody2D: stunned False, 0 sounds
hit: stunned True, pushed -100, HammerSound
1 s on: stunned False
Life spent: pushed -100000, HitSound
triangles left 0, TriangleDie TriangleDie", Jobs.Hammer());

	[Fact]
	public void RedBalls() => Assert.Equal("0 after 4 s, 1 after 5 s, 2 after 10 s, at the spawn point True", Jobs.RedBalls());

	[Fact]
	public void Particles() => Assert.Equal("with a child: there True; without: there False", Jobs.Particles());

	[Fact]
	public void Rotator() => Assert.Equal("-45 degrees, other way 45", Jobs.Rotator());
}
