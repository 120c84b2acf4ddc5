/*
 * Closes the main menu dialog and clears the busy flag; it turns the spinning sound back on when
 * that effect is active and sound effects are enabled.
 */
using UnityEngine;

public class eMenuCloseClick : MonoBehaviour {

    public GameObject dialogGrpoup;
    private TweenScale tweenComp;

    void OnClick()
    {
		cHudDialogs.dialogBusy = false;
		if(PigmeUmbrella.isActivated && cMasterPrefs.Instance.AfxSoundOn)
		{
			NGUITools.SetActive(GameObject.Find("AudioReferences").GetComponent<pAudioReferences>().PigmySpinningSound.gameObject,true);
		}
		Close();
    }

    void Close()
    {
		Debug.Log("menu close called.......");
        cMainMenu.CloseMenuDialog();
    }

}
