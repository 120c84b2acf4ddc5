/// <summary>
///  One level of an upgrade (chip, karma or special). prizeN, prizeNColor and prizeNCount are the research recipe.
/// </summary>
public class mUpgrade
{
	public int prize1;
	public char prize1Color;
	public int prize2;
	public char prize2Color;
	public int prize3;
	public char prize3Color;
	public float value1;
	public float value2;
	public int prize1Count;
	public int prize2Count;
	public int prize3Count;
}
