using UnityEngine;
using Xunit;

public class EquipDataTests
{
	[Fact]
	public void StatColumnsComeFromTheRowsOwnEffects()
	{
		Engine.Clear();
		NewEquipData table = new GameObject("MyEquipDB").AddComponent<NewEquipData>();
		Engine.Step(0.1f);
		// EquipData.cs: "Steel Striker" has "Weapon", 22 and no other effect.
		int weapon = table.FindEquip("Steel Striker");
		Assert.Equal(22, table.Power[weapon]);
		Assert.Equal(0, table.PhysDef[weapon]);
		// EquipData.cs: "Plasma Field" has "Fire Resist", 50 and "Def", 155.
		int shield = table.FindEquip("Plasma Field");
		Assert.Equal(155, table.PhysDef[shield]);
		Assert.Equal(50, table.FireDef[shield]);
		Assert.Equal(0, table.Power[shield]);
	}
}
