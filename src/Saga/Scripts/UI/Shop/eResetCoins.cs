/*
 * Adds coins equal to the next level's coinRegenLimit, so a level after the current one must
 * exist.
 */
using UnityEngine;

public class eResetCoins : MonoBehaviour
{

	void OnClick()
	{
        cData.AddCoins(gEconomy.levels[cMasterPrefs.Instance.Level + 1].coinRegenLimit);
	}
}
