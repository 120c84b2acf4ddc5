/// <summary>
/// A prize by id and colour, with the count it requires.
/// </summary>
public struct mPoolPrize {
	public int id;
	public int color;
	public int requiredCount;
}
