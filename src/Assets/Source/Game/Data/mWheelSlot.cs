/// <summary>
///  A slot of the grand or mega wheel. winningId and winningColor are the mega wheel's prize.
/// </summary>
public class mWheelSlot
{
	public int rewardType;
	public int quantity;
	public float probability;
	/// <summary>
	/// A slot covers the wheel angles from startAngle to endAngle.
	/// </summary>
	public float startAngle;
	public float endAngle;
	public int winningId;
	public char winningColor;
}
