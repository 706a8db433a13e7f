/// <summary>
/// The equipment table that the new menus read. It is the EquipData table itself, with per-row
/// stat columns added. After the table is built, each column takes the value of the row's own
/// effect that names that stat, and stays 0 when the row names none.
/// </summary>
public class NewEquipData : EquipData
{
	public int[] MaxHP = new int[1000];
	public int[] Power = new int[1000];
	public int[] Healing = new int[1000];
	public int[] Speed = new int[1000];
	public int[] Ailment = new int[1000];
	/// <summary>
	/// Read by MyCharacter as percent damage reduction, like the element columns below.
	/// </summary>
	public int[] PhysDef = new int[1000];
	public int[] FireDef = new int[1000];
	public int[] IceDef = new int[1000];
	public int[] AirDef = new int[1000];
	public int[] EarthDef = new int[1000];
	public int[] DarkDef = new int[1000];
	/// <summary>
	/// Builds the table through EquipData.Start, then fills the columns from the effect slots.
	/// "HP", "MDef" and the "... Up" passives are not copied into columns: callers already read
	/// them as passives, so a column would count them twice.
	/// </summary>
	protected override void Start()
	{
		base.Start();
		for (int i = 0; i < 1000; i++)
		{
			for (int j = 0; j < 5; j++)
			{
				if (EffectName[i, j] == "Weapon")
				{
					Power[i] = EffectValue[i, j];
				}
				else if (EffectName[i, j] == "Def" || EffectName[i, j] == "Ph.Def")
				{
					PhysDef[i] = EffectValue[i, j];
				}
				else if (EffectName[i, j] == "Fire Resist")
				{
					FireDef[i] = EffectValue[i, j];
				}
				else if (EffectName[i, j] == "Ice Resist")
				{
					IceDef[i] = EffectValue[i, j];
				}
			}
		}
	}
}
