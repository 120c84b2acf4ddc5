/// <summary>
/// Lists the three reward kinds: restoring karma, filling the prize bar, refilling coins.
/// </summary>
public enum GrantAWishRewardTypes { restoreKarma, fillPrizeBar, refillCoins }
