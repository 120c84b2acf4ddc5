/// <summary>
/// Shared enums for shop purchase modes and the kinds of offer.
/// </summary>
public enum PurchaseMode { NONE, SMS_purchase, WEB_purchase }

public enum OfferWallType { coins, bucks }

public enum TvOfferType { coins, bucks }

public enum AppOfferType { IntegralWallAppOffer }
