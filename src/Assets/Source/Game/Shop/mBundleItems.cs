/// <summary>
/// One bundle entry: the item it grants and how many, none and 0 by default.
/// </summary>
public class mBundleItems
{
	public enum ItemType { none, bucks, goldBars, potion, spinToken }

	public ItemType itemType = ItemType.none;
	public int value = 0;
}
