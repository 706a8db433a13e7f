using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelDataTests
{
	[Fact]
	public void LevelTableIsFilledByStartFromTheFrameLoop()
	{
		Engine.Clear();
		NewLVData table = new GameObject("LVDB").AddComponent<NewLVData>();
		Assert.Null(table.MaxHPUp);
		Engine.Step(0.02f);
		int who = table.FindCharacter("Cthulhu");
		Assert.Equal(0, who);
		// NewLVData.cs, case 0: LVUp (40,30,25,20,15) with Slash and Tentacles.
		Assert.Equal(new int[] { 40, 30, 25, 20, 15 }, new int[] { table.MaxHPUp[who, 0], table.SpeedUp[who, 0], table.AttackUp[who, 0], table.AilmentUp[who, 0], table.HealUp[who, 0] });
		Assert.Equal("Tentacles", table.Upgrade[who, 0, 1]);
		// case 2: LVUp (6,2,3,3,2) with Taunt.
		Assert.Equal(3, table.AilmentUp[who, 2]);
		Assert.Equal("Taunt", table.Upgrade[who, 2, 0]);
	}
}
