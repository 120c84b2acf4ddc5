/*
 * Collects inspector-assigned references for the coin lab screen: a default deactivation list, a
 * slot set per tab, tab buttons and backgrounds, scroll view, camera and panel objects, the dollar
 * label, and the need-dollars and need-recipe dialogs. It defines no methods, so each field is
 * only as valid as its inspector assignment, and an unassigned one is null at runtime.
 */
using UnityEngine;
using System.Collections.Generic;

public class pUICoinLabReferences : MonoBehaviour {
	//--------------------------------------------------------------------------
	// Deactivation list (default)
	public List<GameObject> defaultDeactivationList;
	//--------------------------------------------------------------------------
	// Slot sets
	public List<GameObject> coin_slot_set;
	public List<GameObject> karma_slot_set;
	public List<GameObject> special_slot_set;
	//--------------------------------------------------------------------------
	// Tab buttons
	public GameObject tab_coins;
	public GameObject tab_karma;
	public GameObject tab_special;
	//--------------------------------------------------------------------------
	// Background panels
	public GameObject bg_coins;
	public GameObject bg_karma;
	public GameObject bg_special;
	//--------------------------------------------------------------------------
	// Textures
	public UISprite back_button_bg;
	public UISprite bgGlowLeft;
	public UISprite bgChessTexture;
	//--------------------------------------------------------------------------
	// Scroll view controllers
	public GameObject scroll_view_panel;
	public UIDraggableCamera draggable_camera;
	//--------------------------------------------------------------------------
	// Other
	public UILabel dollars;
	public UIPanel main_panel;
	public UIPanel scroll_panel;
	/// <summary>
	/// Each need-dollars and need-recipe dialog is spread over two arrays, one of plain objects and
	/// one of tweenable objects. A new piece of either dialog belongs in whichever of its two
	/// arrays matches how it is animated.
	/// </summary>
	public GameObject[] dlgNeedDollarsRegular;
	public GameObject[] dlgNeedDollarsTweenables;
	public GameObject[] dlgNeedRecipeRegular;
	public GameObject[] dlgNeedRecipeTweenables;
	public UICamera camBackground;
	public UICamera camScroller;
	public GameObject shinePrefab;
	public BoxCollider scrollDetector;
	public GameObject infoText;
	public GameObject infoDlgBg;
	public GameObject infoDialog;
	public GameObject backBtn;
	// this is needed because karma chips are not grouped into a single container
	public UISprite karmaSprite_7;
	public UISprite karmaSprite_8;
	public UISprite karmaSprite_9;
	public UILabel karmaLabel_7;
	public UILabel karmaLabel_8;
	public UILabel karmaLabel_9;
}
