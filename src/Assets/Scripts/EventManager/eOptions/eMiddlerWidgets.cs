/*
 * Lays out the options widgets once on Awake from SDK flags. Without exchange codes, Feedback and
 * What's New move to fixed positions and the middle notch and package button are hidden. Disabled
 * custom links hide Feedback. One specific store id shows more-games, moves the package button and
 * hides the lower notch; any other id hides more-games.
 */
using System;
using UnityEngine;

public class eMiddlerWidgets : MonoBehaviour {

	public GameObject Btn_Whats_New;

	public GameObject Btn_Feedback;

	public GameObject Notch_Middle;

	public GameObject Btn_Package;

	public GameObject viewMoreGames;

	public GameObject Notch_Down;

	void Awake () {

		if (!mmSDKDelegate.getInstance().IsExchangeCodeEnable) {
			Btn_Feedback.transform.localPosition = new Vector3(0,93,0);
			Btn_Whats_New.transform.localPosition = new Vector3(0,-49,0);
			Notch_Middle.SetActive(false);
			Btn_Package.SetActive(false);
		}

		if (mmSDKDelegate.getInstance ().DisableCustomLink ()) {
			Btn_Feedback.gameObject.SetActive(false);
		}

		if (mmSDKDelegate.getInstance ().storeId().Equals("migu")) {
			viewMoreGames.SetActive(true);
			Btn_Package.transform.localPosition = new Vector3(0,-75,0);
			Notch_Down.SetActive(false);
		} else {
			viewMoreGames.SetActive(false);
		}
	}
}
