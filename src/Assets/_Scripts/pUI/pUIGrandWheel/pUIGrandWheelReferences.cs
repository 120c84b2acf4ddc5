/*
 * Holds inspector-assigned references for the grand wheel screen, including its win dialog, ocean
 * and jungle variants of the header, footer, wheel and table, and the prize display. It runs one
 * behaviour itself, looping clouds. runCloud restarts a cloud at the right edge and tweens it
 * leftward. The tween reports back to onFinish on this object, which calls runCloud again, so once
 * started a cloud keeps cycling while this object exists.
 */
using UnityEngine;
using System.Collections.Generic;
 
public class pUIGrandWheelReferences : MonoBehaviour {
	//--------------------------------------------------------------------------
	// Deactivation list (default)
	public List<GameObject> defaultDeactivationList;
	//--------------------------------------------------------------------------
	// Title template
	public UILabel wheel_title;
	//--------------------------------------------------------------------------
	// Dialog group
	public GameObject dialogGroup;
	//--------------------------------------------------------------------------
	// Buttons
	public GameObject btnClose;
	public GameObject btnBuyTokens;
	//--------------------------------------------------------------------------
	// Labels
	public UILabel lblSpinTokens;
	public UILabel lblCoins;
	public UILabel lblBucks;
	public UILabel lblGoldBar;
	public UILabel lblDiamond;
	//--------------------------------------------------------------------------
	// Sprites
	public GameObject imgWheelSpinner;
	public UIButton btnSpin;
	public GameObject img_notch;
	public GameObject img_notch_mega;
	public GameObject wheelCircleBgFortuneOcean;
	//--------------------------------------------------------------------------
	// Win dialog
	public GameObject dlg_bg;
	public GameObject dlg_shade;
	public GameObject dlg_won_caption;
	public GameObject dlg_btn_ok;
	public GameObject dlg_btn_ok_sprite;
	public GameObject dlg_caption_tokens;
	
	// Token captions
	public GameObject dlg_icon_token_left;
	public GameObject dlg_icon_token_right;
	public GameObject dlg_btn_cancel;
	
	// Reg captions
	public GameObject dlg_lbl_item_title;
	
	// Coins versus dollars captions
	public GameObject dlg_left_coins;
	public GameObject dlg_left_dollars;
	
	public GameObject dlg_right_coins;
	public GameObject dlg_right_dollars;
	
	
	public GameObject dlg_icon_left_GoldBar;
	public GameObject dlg_icon_right_GoldBar;
	
	public GameObject dlg_icon_left_Diamonds;
	public GameObject dlg_icon_right_Diamonds;
	
	// Token buttons
	public GameObject dlg_tokens_ok;
	public GameObject dlg_tokens_ok_sprite;
	
	// Special type sprites to be replaced
	public UISprite dlg_right_prize;
	public UISprite dlg_left_prize;
	//--------------------------------------------------------------------------
	// Header and footer elements
	public GameObject oceanHeaderFooterParent;
	public GameObject jungleHeaderFooterParent;
	//--------------------------------------------------------------------------
	// Wheel
	public GameObject wheelOcean;
	public GameObject wheelJungle;	
	//--------------------------------------------------------------------------
	// Misc
	public GameObject CloseBtn;
	/// <summary>
	/// Inside this class the name UICamera refers to this Camera field, not to NGUI's UICamera
	/// type.
	/// </summary>
	public Camera UICamera;
	public UISprite swipeToSpin;
	
	public UISprite grandBottomBg;
	public UISprite megaBottomBg;
	public UISprite tokenIcon;
	public UISprite getMoreInforBg;
	public GameObject oceanTableBgElements;
	public GameObject jungleTableBgElements;

	public GameObject prizeBox;
	public GameObject prizeBoXPrefab;
	public GameObject prizeBoxParent;
	
	public GameObject Prize2D;
	public  UISprite prizeSprite;
	public eStarsTrailWheel starAnimator;
	public GameObject diamondDialog;
	public UILabel diamondCount;
	public UILabel you_Win_description;
	
	public GameObject winBg;	
	public UISprite[] cloudSprites;
	
	public GameObject tutorialSpinArrow;//tutorial arrow

	/// <summary>
	/// A first run has no start delay, so clouds move at once; later passes wait a random delay
	/// first. Any TweenPosition already on the cloud is destroyed so the old tween does not keep
	/// driving it beside the new one.
	/// </summary>
	public void runCloud(GameObject cloudSprite, bool isFirstRun=false){
		TweenPosition tp = cloudSprite.GetComponent<TweenPosition>();
		if (tp != null) Destroy(tp);
		
		// Only x is reset, to 470 local units. y and z are kept, so each cloud stays on its own
		// row.
		cloudSprite.transform.localPosition = new Vector3(470, cloudSprite.transform.localPosition.y, cloudSprite.transform.localPosition.z );
		TweenPosition tweenToLeft = cloudSprite.AddComponent<TweenPosition>();
		if (!isFirstRun)
			tweenToLeft.delay = Random.Range(4f, 1f);
		// Each pass lasts a random 20 to 30 seconds, so clouds cross at different speeds.
		tweenToLeft.duration = Random.Range(20f, 30f);
		tweenToLeft.from = cloudSprite.transform.localPosition;
		tweenToLeft.to = new Vector3(-470, cloudSprite.transform.localPosition.y, cloudSprite.transform.localPosition.z );
		// The finish is reported by method name to this object, so renaming onFinish stops the
		// loop.
		tweenToLeft.eventReceiver = gameObject;
		tweenToLeft.callWhenFinished = "onFinish";
		tweenToLeft.Play ();
	}

	/// <summary>
	/// Restarts the cloud that owns the finished tweener. isFirstRun defaults to false, so this
	/// pass gets the random delay.
	/// </summary>
	public  void onFinish(UITweener tweener){
		runCloud(tweener.gameObject);
	}
}
