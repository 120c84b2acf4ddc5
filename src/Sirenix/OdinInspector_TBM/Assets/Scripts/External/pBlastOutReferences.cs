/*
 * Groups the scene objects for coin pickup effects. Most reward kinds have a container object
 * paired with a counter object, all set in the Inspector. The class only stores these references.
 */
using UnityEngine;
public class pBlastOutReferences : MonoBehaviour{
	//new coin blast
	public GameObject boCoinUpContainer;
	/// <summary>
	/// The single, double and triple coin objects follow boCoinUpContainer, which has no counter
	/// field of its own.
	/// </summary>
	public GameObject boCoin;
	public GameObject boDoubleCoin;
	public GameObject boTripeCoin;
	
	public GameObject boBonusCoinContainer;
	public GameObject boBonusCoinCounter;
	
	public GameObject boXPCoinContainer;
	public GameObject boXPCoinCounter;
	
	public GameObject boKarmaCoinContainer;
	public GameObject boKarmaCoinCounter;
	
	public GameObject boPrizeCoinContainer;
	public GameObject boPrizeCoinCounter;
	
	public GameObject boPremiumCoinContainer;
	public GameObject boPremiumCoinCounter;
	
	public GameObject boBlitzCoinContainer;
	public GameObject boBlitzCoinCounter;
	
	public GameObject boJokerCoinContainer;
	public GameObject boJokerCoinCounter;
	
	public GameObject boPortalCoinContainer;
	public GameObject boPortalCoinCounter;
	
	public GameObject boCometCoinContainer;
	public GameObject boCometCoinCounter;
	
	public GameObject boSpinTokenContainer;
	public GameObject boSpinTokenCounter;
	
	public GameObject boPrizeWonContainer;
	public GameObject boPrizeWonCounter;
	
	/// <summary>
	/// The potion trio is listed as object, counter, then container, unlike the container-first
	/// pairs above.
	/// </summary>
	public GameObject Potion;
	public GameObject potionCounter;
	public GameObject potionContainer;

    public GameObject boCoins25;

    public GameObject Coins25Container;
}
