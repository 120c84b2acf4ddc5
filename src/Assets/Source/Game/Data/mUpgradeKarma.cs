/// <summary>
///  One level of a karma power upgrade. value1 is the power's strength (seconds or a count).
/// </summary>
public class mUpgradeKarma : mUpgrade
{
	public float value3;
}
