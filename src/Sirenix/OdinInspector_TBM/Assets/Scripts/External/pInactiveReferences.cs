/*
 * Collects prefabs, scene objects, materials and lists assigned in the Inspector, grouped under
 * the section comments below. The component has no methods, so it only holds references, and any
 * field left unassigned stays null. System.Collections.Generic is imported for the List fields.
 */
using UnityEngine;
using System.Collections.Generic;
public class pInactiveReferences : MonoBehaviour {
	public GameObject zombieHelper;
	//particles
	public GameObject pfx_special_spawn;
	public GameObject pfx_karma_glow;
	public GameObject pfx_karmaShine;
	public GameObject pfx_portal;
	public GameObject pfx_groundImpact;
	public GameObject pfx_prizeSpawn;
	public GameObject pfx_prizeCollect;
	//materials
	public Material mat_red_coin;
	public Material mat_regular_coin;
    public Material mat_jungle_regular_coin;
	//coins
	public GameObject coinSmall;
	public GameObject coinTypeBonus;
	public GameObject coinTypeXP;
	public GameObject coinTypeMagnet;
	public GameObject coinTypeKarma;
	public GameObject coinTypeBlitz;
	public GameObject coinTypeComet;
	public GameObject coinTypeSidePortal;
	public GameObject coinTypePrize;
	public GameObject coinTypePremium;
	public GameObject coinTypeJoker;
	public GameObject coinTypeBurnt;
	//prizes
	public List<GameObject> prizeOne;
	public List<GameObject> prizeTwo;
	public List<GameObject> prizeThree;
	public List<GameObject> prizeFour;
	public List<GameObject> prizeFive;
	public List<GameObject> prizeSix;
	public List<GameObject> prizeSeven;
	public List<GameObject> prizeEight;
	public List<GameObject> prizeNine;
	public List<GameObject> prizeTen;
	public  GameObject wxSharePrize;

	public GameObject PrizeBox;
	//bottom zones
	public GameObject collectZone;
	public GameObject deadZone;
    public GameObject cometFall;
	public GameObject coin25;
	public GameObject potion;
	public GameObject quakePlate;
	public GameObject cam;
	public GameObject quakePresence;
	public GameObject spinToken;
	//cannon
	public GameObject cannonRightMesh;
	public GameObject cannonLeftMesh;
	public GameObject cannonLeftMax;
	public GameObject cannonRightMax;
	public GameObject cannonMid;
	public GameObject cannonLeftSource;
	public GameObject cannonRightSource;
	public GameObject cannonMissile;
	public GameObject cannonFlareL1;
	public GameObject cannonFlareL2;
	public GameObject cannonFlareL3;
	public GameObject cannonFlareR1;
	public GameObject cannonFlareR2;
	public GameObject cannonFlareR3;
	public GameObject cannonSmoke;
	public GameObject cannonCoinFireEffect;
	//shield
	public GameObject shieldLeft1;
	public GameObject shieldLeft2;
	public GameObject shieldLeft3;
	public GameObject shieldRight1;
	public GameObject shieldRight2;
	public GameObject shieldRight3;
	public GameObject shieldLeftWall;
	public GameObject shieldRightWall;
	//megaDozer
	public GameObject dozerGlow;
	public GameObject dozerGlow1;
	public GameObject dozerGlow2;
	//tornado
	public GameObject tornado;
	//spirits
	public GameObject spirtLevel1;
	public GameObject spirtLevel2;
	public GameObject spirtLevel3;
	//portal powerup
	public GameObject portalCollectZone;
	public GameObject portalCoinFirWork;
	public GameObject dozer;
	//Jungle Add on powers
	public GameObject[] umbrellas;
	// menu pigmy cannon
	public GameObject umbrellaLeftMax;
	public GameObject umbrellaRightMax;
	public GameObject umbrellaMid;
	public GameObject umbrellaLeftSource;
	public GameObject umbrellaRightSource;
	public GameObject fence;
	public GameObject jungleDoorFlare1;
	public GameObject jungleDoorFlare2;
	public GameObject pigmyMeshLeft;
	public GameObject pigmyMeshRight;

	/// <summary>
	/// The left and right lists are separate, and their lengths need not match.
	/// </summary>
	public List<GameObject> leftDummyBalls;
	public List<GameObject> rightDummyBalls;

	// Quest events prefabs
	public GameObject scienceEventPrefab;
	public GameObject scienceEventParticals;
	public GameObject concertEventPrefab;
	public GameObject concertEventParticals;
}
