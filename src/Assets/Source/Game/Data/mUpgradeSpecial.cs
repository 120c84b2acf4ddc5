/// <summary>
///  One level of a special upgrade.
/// </summary>
public class mUpgradeSpecial : mUpgrade
{
}
