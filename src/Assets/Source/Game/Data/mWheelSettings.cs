/// <summary>
///  [WHEEL GENERAL] of the economy file.
/// </summary>
public class mWheelSettings
{
	/// <summary>
	/// The chance of spawning a spin token, as given in the economy file.
	/// </summary>
	public float spinTokenSpawnProb;
}
