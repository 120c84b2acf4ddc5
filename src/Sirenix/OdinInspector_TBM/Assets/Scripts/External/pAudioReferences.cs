/*
 * Holds the game's sound assets as public fields assigned in the Unity Inspector, so other
 * components can reach any clip or source through one reference to this component. The class has
 * no behaviour: nothing here plays a sound, and any field left unassigned stays null.
 */
using UnityEngine;


public class pAudioReferences : MonoBehaviour{
	public AudioClip coinCollect;
	public AudioClip coinDropLong;
	public AudioClip coinDropShort;
	public AudioClip coinRegen;
	public AudioClip limiterBuzz;
	public AudioClip prizeCollectCheer;
	public AudioClip bonusSpawn;
	public AudioClip preDrop;
	public AudioClip specialAppear;
	public AudioClip prizeDrop;
	public AudioClip karmaUp;
	public AudioClip bonusCoins;

	public AudioClip xpCoin;
	public AudioClip karmaCoin;
	public AudioClip dollarCoin;
	public AudioClip blitzCoin;
	public AudioClip jokerCoin;
	public AudioClip portalCoin;
	public AudioClip cometCoin;
	public AudioClip cometHorn;
	public AudioClip megaDozer;
	public AudioClip quakeStart;
	public AudioClip slotTing;
	public AudioClip cannonShot;
	public AudioClip coinShield;
	public AudioClip applause;
	public AudioClip aww;
	public AudioClip fireWork;
	public AudioClip rewardUp;
	public AudioClip levelUp;
	public AudioClip tip;
	public AudioClip coinBuyComplete;
	public AudioClip tutorialProgress;
	public AudioClip karmaCollect;
	public AudioClip magnetBuzz;
	public AudioClip spinTokenCollect;
	public AudioClip upgradeStarted;
	public AudioClip upgradeComplete;
	public AudioClip wheelMega;
	public AudioClip wheelGrand;
	public AudioClip needCoins;
	public AudioClip zombies;
	/// <summary>
	/// Unlike the AudioClip fields, these are AudioSource components. Each carries its own playback
	/// settings and can be started or stopped directly, while a clip needs some source to play it.
	/// </summary>
	public AudioSource BGMusicOcean;
	public AudioSource BGMusicJungle;
	public AudioSource BGMusicQuest;
	public AudioSource BGMusicQuest_2;
	public AudioSource PigmySpinningSound;

	public AudioClip cellReveal;
	public AudioClip islandOpen;
	public AudioClip questUnlock;
	public AudioClip tornado;
	public AudioClip InstantKarmaOpen;
	public AudioClip InstantKarmaClose;
	public AudioClip CannonCoinShoot;
	public AudioClip portalSpark;
	public AudioClip hyperDozer;
	public AudioClip prizeBarFull;
	public AudioClip boxDrop;
	public AudioClip pigmyShot;
	public AudioClip monkeyDrum;
	public AudioClip jungleDoorOpen;
	public AudioClip jungleDoorClose;
	public AudioClip jungleFence;
	public AudioClip slotWinHigh;
	public AudioClip slotWinLow;
	public AudioClip pullLever;
	public AudioClip stopSpinSlot;
	/// <summary>
	/// These are GameObjects rather than clips, so any sound they make comes from whatever
	/// components the assigned objects carry.
	/// </summary>
	public GameObject cupidSound;
	public GameObject ReelRolling;
	public AudioClip changerSingleTickStart;
	public AudioClip changerSingleTickEnd;
	public AudioClip candyBiteSound;
	public AudioClip candyWrapperSound;
	public GameObject HammerBounche;


}
