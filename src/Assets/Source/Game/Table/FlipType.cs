/// <summary>
/// Flip type enum; tUmbrella has the explicit value 7.
/// </summary>
public enum FlipType {
	tUmbrella = 7
}
