using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class KeepTrackTests
{
	[Fact]
	public void AttackUpgradeCostsAHundredAndNeedsIt()
	{
		Engine.Reset();
		KeepTrack track = new GameObject("KeepTrack").AddComponent<KeepTrack>();
		KeepTrack.Money = 150;
		KeepTrack.attackValues = 1;
		track.addAttack();
		Assert.Equal((2, 50), (KeepTrack.attackValues, KeepTrack.Money));
		track.addAttack();
		Assert.Equal((2, 50), (KeepTrack.attackValues, KeepTrack.Money));
	}
}
