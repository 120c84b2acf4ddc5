/*
 * Closes the special offer dialog by collapsing its y scale over 0.2 seconds, then hiding it.
 */
using UnityEngine;

public class eSpecialOfferCloseClick : MonoBehaviour
{
	public GameObject dialogGrpoup;

	private TweenScale tweenComp;

	void OnClick ()
	{
		// The collider is disabled so repeat clicks can't restart the tween before Close runs.
		gameObject.GetComponent<Collider>().enabled = false;
		tweenComp = dialogGrpoup.GetComponent<TweenScale> ();
		tweenComp.from = Vector3.one;
		tweenComp.to = new Vector3 (1, 0, 1);
		tweenComp.eventReceiver = gameObject;
		tweenComp.callWhenFinished = "Close";
		tweenComp.duration = 0.2f;
		tweenComp.ResetToBeginning ();
		tweenComp.Play (true);
		cAudio.PlaySound(cAudio.Sound.InstantKarmaClose);
	}

	/// <summary>
	/// Invoked by name when the tween finishes. It re-enables clicks and swaps from and to back to
	/// the opening direction.
	/// </summary>
	void Close()
	{
		gameObject.GetComponent<Collider>().enabled = true;
		tweenComp.to = Vector3.one;
		tweenComp.from = new Vector3 (1, 0, 1);
		tweenComp.eventReceiver = null;
		cHudDialogs.HideSpecialOfferDialog ();
	}
}
