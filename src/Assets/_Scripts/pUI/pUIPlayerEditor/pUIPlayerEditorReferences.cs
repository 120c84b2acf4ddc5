/*
 * Holds inspector-assigned labels for a player editor: resource totals such as dollars, coins, XP,
 * level, spin tokens, karma, bonus, potion and diamonds, one label per upgrade type and one per
 * prize type. It has no logic.
 */
using UnityEngine;

public class pUIPlayerEditorReferences : MonoBehaviour {
	//--------------------------------------------------------------------------
	public UILabel dollars;
	public UILabel coins;
	public UILabel xp;
	public UILabel level;
	public UILabel spinTokens;
	public UILabel karma;
	public UILabel bonus;
	public UILabel potion;
	
	/// <summary>
	/// Upgrade and prize labels are individual fields rather than a collection, so a new type needs
	/// its own field here and an inspector assignment.
	/// </summary>
	public UILabel upgradeBonus;
	public UILabel upgradeXP;
	public UILabel upgradeMagnet;
	public UILabel upgradeKarma;
	public UILabel upgradeBlitz;
	public UILabel upgradeComet;
	public UILabel upgradePortal;
	public UILabel upgradePrize;
	public UILabel upgradeDollar;
	public UILabel upgradeJoker;
	public UILabel upgradeCage;
	public UILabel upgradeQuake;
	public UILabel upgradeDozer;
	public UILabel upgradeTornado;
	public UILabel upgradeCannon;
	public UILabel upgradeRegen;
	public UILabel upgradeCap;
	public UILabel upgradeLuckPrize;
	public UILabel upgradeLuckCoin;
	
	public UILabel prizeCandy;
	public UILabel prizePuppy;
	public UILabel prizeBoomBox;
	public UILabel prizeChocolates;
	public UILabel prizePenguin;
	public UILabel prizeClock;
	public UILabel prizePanda;
	public UILabel prizeCar;
	public UILabel prizeMonkey;
	public UILabel prizeJester;
	//--------------------------------------------------------------------------
	// Diamonds
	public UILabel DiamondLabel;
	//--------------------------------------------------------------------------
}
