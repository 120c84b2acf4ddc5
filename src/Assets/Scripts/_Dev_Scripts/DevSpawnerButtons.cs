/*
 * Holds the click and load handlers for a developer spawning panel. Choosing a piece and dropping
 * it are separate steps. Most handlers only store a prefab from cDevSpawner.coinRefData in the
 * shared static cDevSpawner.nextSpawn. The DROP, EDGE and RAND handlers then spawn whatever is
 * stored there, each at its own kind of position. The magnet handler instead morphs a spawn at
 * once through cSpawner.MorphSpawn, and eSpawnerSceneLoad refreshes the cached references when its
 * object wakes.
 */
using System;
using UnityEngine;

public class SpawnDROP : MonoBehaviour {
	public void OnClick() {
		// Spawns nothing until one of the selection buttons has set nextSpawn.
		cDevSpawner.PrizeSpawn ();
	}
}

public class SpawnEDGE : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.EdgeSpawn ();
	}
}

public class SpawnRAND : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.RandomSpawn ();
	}
}

public class SpawnPrize : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypePrize;
	}
}

public class SpawnXP : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeXP;
	}
}

public class SpawnJoker : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeJoker;
	}
}

public class SpawnKarma : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeKarma;
	}
}

public class SpawnDollar : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypePremium;
	}
}

public class SpawnComet : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeComet;
	}
}

public class SpawnKarmaPotion : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.potion;
	}
}

public class SpawnMagnet : MonoBehaviour {
	public void OnClick() {
		Debug.Log("Morphing magnet...");
		// Bypasses nextSpawn, so the selection made by the other buttons stays as it was.
		cSpawner.MorphSpawn(cDevSpawner.coinRefData.coinTypeMagnet, false, true);
	}
}

public class SpawnPenguin : MonoBehaviour {
	public void OnClick() {
		// The integer overload of Random.Range excludes its upper bound, so this picks entry 0, 1
		// or 2 of the array; the same holds for the other random prize buttons.
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeFive[UnityEngine.Random.Range(0,3)];
	}
}


public class SpawnPanda : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeSeven[UnityEngine.Random.Range(0,3)];
	}
}

public class SpawnSpinToken : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.spinToken;
	}
}

public class SpawnClock : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeSix[UnityEngine.Random.Range(0,3)];
	}
}

public class SpawnPortal : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeSidePortal;
	}
}

public class eSpawnPrize : MonoBehaviour {
	/// <summary>
	/// Index into the chosen prize array; it must lie within that array's length or the lookup
	/// throws.
	/// </summary>
	public int colorId;
	/// <summary>
	/// Selects one of the arrays prizeOne to prizeTen by number 1 to 10; any other value leaves
	/// nextSpawn as it was.
	/// </summary>
	public int prizeId;
	public void OnClick() {
		// Example: prizeId 3 with colorId 1 reaches the third branch and stores prizeThree[1].
		if( this.prizeId==1){
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeOne[this.colorId];
		}else if( this.prizeId==2){
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeTwo[this.colorId];
		}else if( this.prizeId==3){
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeThree[this.colorId];
		}else if( this.prizeId==4){
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeFour[this.colorId];
		}else if( this.prizeId==5){
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeFive[this.colorId];
		}else if( this.prizeId==6){
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeSix[this.colorId];
		}else if( this.prizeId==7){
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeSeven[this.colorId];
		}else if( this.prizeId==8){
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeEight[this.colorId];
		}else if( this.prizeId==9){
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeNine[this.colorId];
		}else if( this.prizeId==10){
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeTen[this.colorId];
		}
	}
}

public class eSpawnerSceneLoad : MonoBehaviour {
	void Awake(){
		// Clears and refetches the reference component, so the lookup runs afresh instead of
		// reusing the cached one.
		cDevSpawner.OnOpen();
	}
}

public class SpawnChocolates : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeFour[UnityEngine.Random.Range(0,3)];
	}
}

public class SpawnPuppy : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeTwo[UnityEngine.Random.Range(0,3)];
	}
}

public class SpawnMonkey : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeNine[UnityEngine.Random.Range(0,3)];
	}
}

public class SpawnJester : MonoBehaviour {
	public void OnClick() {
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeTen[UnityEngine.Random.Range(0,3)];
	}
}

public class SpawnEventAward : MonoBehaviour {
	void OnClick() {
		// The flag is set before the HUD refresh so that the refresh sees it.
		cMasterPrefs.Instance.ShouldShowEventRewardBtn = true;
		cHud.UpdateBottomRightBtns();
	}
}
