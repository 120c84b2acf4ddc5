/// <summary>
///  One level of a karma power upgrade. value1 is the power's strength (seconds or a count).
/// </summary>
public class mUpgradeKarma
{
	public int prize1;
	public char prize1Color;
	public int prize2;
	public char prize2Color;
	public int prize3;
	public char prize3Color;
	public float value1;
	public float value2;
	public float value3;
	public int prize1Count;
	public int prize2Count;
	public int prize3Count;
}
