/*
 * Runs the grand wheel screen. OnOpen finds the scene's references and settings and must come
 * before any other call. DoSpin spends a token, picks a slot by weight and pays its reward at
 * once. It then starts a coroutine on the scene's references that turns the spinner to a random
 * angle inside that slot, accelerating and slowing along a fixed motion profile. When the wheel
 * stops, GiveReward shows the diamond dialog or the prize dialog. Closing either dialog clears
 * dialogOn. wheelAngle carries over between spins, so each spin starts where the last one stopped.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static class cWheel
{
	// mWheelSlot.rewardType codes
	enum RewardType
	{
		coins,
		bucks,
		goldBars,
		spinTokens,
		potions,
		diamonds = 6
	}

	/// <summary>
	/// True from DoSpin until the spin coroutine finishes.
	/// </summary>
	public static bool spinOn = false;
	public static bool dialogOn = false;

	static pUIGrandWheelReferences refs;
	static pWheelSettings settings;
	/// <summary>
	/// The spinner's angle in degrees, kept in [0, 360) by Wrap.
	/// </summary>
	static float wheelAngle = 0f;

	public static void OnOpen()
	{
		GameObject go = GameObject.Find("UIGrandWheelReferences");
		if (go == null) return;
		refs = go.GetComponent<pUIGrandWheelReferences>();
		if (refs == null) return;
		// The spin speeds and decelerations come from the same object as the references.
		settings = go.GetComponent<pWheelSettings>();

		spinOn = false;
		dialogOn = false;
		wheelAngle = 0f;
		HideDialog();
		NGUITools.SetActive(refs.diamondDialog, false);
		RefreshLabels();

		for (int i = 0; i < refs.cloudSprites.Length; i++)
		{
			refs.runCloud(refs.cloudSprites[i].gameObject, true);
		}
	}

	public static void DoSpin()
	{
		if (cMasterPrefs.Instance.SpinTokens < 1)
		{
			ShowTokensDialog();
			return;
		}

		mWheelSlot slot = gEconomy.standardWheelSlots[PickSlot(gEconomy.standardWheelSlots)];

		// The labels are refreshed before PayReward, so the token cost shows at once and the win
		// only appears when GiveReward refreshes them at the stop.
		cData.AddSpinTokens(-1);
		RefreshLabels();
		// paid now: leaving the wheel mid-spin ends the spin's coroutine
		PayReward(slot);
		spinOn = true;
		NGUITools.SetActive(refs.swipeToSpin.gameObject, false);
		// Lands in the middle 80% of the slot's arc: a slot from 30 to 60 degrees gives 33 to 57.
		float target = slot.startAngle + Random.Range(0.1f, 0.9f) * (slot.endAngle - slot.startAngle);
		refs.StartCoroutine(Spin(target, slot));
	}

	// a slot id, chosen by the slots' probabilities
	static int PickSlot(Dictionary<int, mWheelSlot> slots)
	{
		float total = 0f;
		foreach (mWheelSlot slot in slots.Values)
		{
			total += slot.probability;
		}
		float r = Random.Range(0f, total);
		int id = -1;
		foreach (KeyValuePair<int, mWheelSlot> pair in slots)
		{
			if (pair.Value.probability <= 0f) continue;
			id = pair.Key;
			if (r < pair.Value.probability) break;
			r -= pair.Value.probability;
		}
		return id;
	}

	static float Wrap(float angle)
	{
		// The C# remainder keeps the sign of the dividend, so -530 becomes -170 and then 190.
		angle = angle % 360f;
		if (angle < 0f) angle += 360f;
		return angle;
	}

	// full speed, slow down to the coast speed, then coast to a stop on the target angle
	static IEnumerator Spin(float target, mWheelSlot slot)
	{
		// dir is the sign of spinMaxSpeed. Multiplying by it gives speeds in unsigned degrees per
		// second, and dir is applied only when the angle is set.
		float dir = settings.spinMaxSpeed < 0f ? -1f : 1f;
		float vMax = settings.spinMaxSpeed * dir;
		float vCoast = settings.spinCoastSpeed * dir;
		float t1 = (vMax - vCoast) / settings.spinDecel;
		float t2 = vCoast / settings.spinCoastDecel;
		float d1 = (vMax + vCoast) * 0.5f * t1;
		float d2 = vCoast * 0.5f * t2;
		// The full-speed stretch is sized so that the total travel lands on the target. Example:
		// vMax 720, vCoast 180, spinDecel 540 and spinCoastDecel 90 give t1 = 1 and d1 = 450, t2 =
		// 2 and d2 = 180. From 0 to a target of 100, extra = Wrap(-530) = 190, so the total is
		// 820, which is two turns plus 100.
		float extra = Wrap(dir * (target - wheelAngle) - d1 - d2);
		float t0 = extra / vMax;
		float start = wheelAngle;
		float elapsed = 0f;
		float lastTick = 0f;
		Transform wheel = refs.imgWheelSpinner.transform;

		while (elapsed < t0 + t1 + t2)
		{
			elapsed += Time.deltaTime;
			float t = elapsed;
			float travelled;
			if (t < t0)
				travelled = vMax * t;
			else if (t < t0 + t1)
			{
				t -= t0;
				travelled = extra + vMax * t - 0.5f * settings.spinDecel * t * t;
			}
			else
			{
				t -= t0 + t1;
				// Clamped so that a long last frame cannot carry the wheel past the coast
				// distance.
				if (t > t2) t = t2;
				travelled = extra + d1 + vCoast * t - 0.5f * settings.spinCoastDecel * t * t;
			}
			// lastTick jumps to the current travel, so at most one tick plays per frame.
			if (travelled - lastTick >= settings.spinAudioTickDistance)
			{
				lastTick = travelled;
				cAudio.PlaySound(cAudio.Sound.changerSingleTickStart);
			}
			wheelAngle = Wrap(start + dir * travelled);
			wheel.localRotation = Quaternion.Euler(0f, 0f, wheelAngle);
			yield return null;
		}

		// Snaps to the exact target after the last frame.
		wheelAngle = Wrap(target);
		wheel.localRotation = Quaternion.Euler(0f, 0f, wheelAngle);
		spinOn = false;
		GiveReward(slot);
	}

	static void PayReward(mWheelSlot slot)
	{
		int amount = slot.quantity;
		switch ((RewardType)slot.rewardType)
		{
		case RewardType.coins: cData.AddCoins(amount); break;
		case RewardType.bucks: cData.AddDollars(amount); break;
		case RewardType.goldBars: cData.AddGoldbars(amount); break;
		case RewardType.spinTokens: cData.AddSpinTokens(amount); break;
		case RewardType.potions: cData.AddPotions(amount); break;
		case RewardType.diamonds: cData.AddDiamonds(amount); break;
		}
	}

	static void GiveReward(mWheelSlot slot)
	{
		int amount = slot.quantity;
		RefreshLabels();
		dialogOn = true;

		// Diamonds have a dialog of their own and never reach the names array in ShowPrizeDialog.
		if ((RewardType)slot.rewardType == RewardType.diamonds)
		{
			refs.diamondCount.text = amount.ToString();
			NGUITools.SetActive(refs.diamondDialog, true);
			return;
		}
		ShowPrizeDialog((RewardType)slot.rewardType, amount);
	}

	static void ShowPrizeDialog(RewardType type, int amount)
	{
		HideDialog();
		NGUITools.SetActive(refs.dialogGroup, true);
		NGUITools.SetActive(refs.dlg_bg, true);
		NGUITools.SetActive(refs.dlg_shade, true);
		NGUITools.SetActive(refs.dlg_won_caption, true);
		NGUITools.SetActive(refs.dlg_lbl_item_title, true);
		NGUITools.SetActive(refs.dlg_btn_ok, true);
		NGUITools.SetActive(refs.dlg_btn_ok_sprite, true);

		// Indexed by the reward code, so only codes 0 to 4 may reach it.
		string[] names = new string[] { "COINS", "BUCKS", "GOLD BARS", "SPIN TOKENS", "POTIONS" };
		refs.dlg_lbl_item_title.GetComponent<UILabel>().text = amount + " " + names[(int)type];

		NGUITools.SetActive(refs.dlg_left_coins, type == RewardType.coins);
		NGUITools.SetActive(refs.dlg_right_coins, type == RewardType.coins);
		NGUITools.SetActive(refs.dlg_left_dollars, type == RewardType.bucks);
		NGUITools.SetActive(refs.dlg_right_dollars, type == RewardType.bucks);
		NGUITools.SetActive(refs.dlg_icon_left_GoldBar, type == RewardType.goldBars);
		NGUITools.SetActive(refs.dlg_icon_right_GoldBar, type == RewardType.goldBars);

		// Spin tokens and potions reuse one pair of prize sprites and only change their sprite
		// name.
		bool sprite = type == RewardType.spinTokens || type == RewardType.potions;
		if (sprite)
		{
			string icon = type == RewardType.spinTokens ? "Icon_spinToken_small" : "Icon_potion_small";
			refs.dlg_left_prize.spriteName = icon;
			refs.dlg_right_prize.spriteName = icon;
		}
		NGUITools.SetActive(refs.dlg_left_prize.gameObject, sprite);
		NGUITools.SetActive(refs.dlg_right_prize.gameObject, sprite);
	}

	static void ShowTokensDialog()
	{
		HideDialog();
		dialogOn = true;
		NGUITools.SetActive(refs.dialogGroup, true);
		NGUITools.SetActive(refs.dlg_bg, true);
		NGUITools.SetActive(refs.dlg_shade, true);
		NGUITools.SetActive(refs.dlg_caption_tokens, true);
		NGUITools.SetActive(refs.dlg_icon_token_left, true);
		NGUITools.SetActive(refs.dlg_icon_token_right, true);
		NGUITools.SetActive(refs.dlg_tokens_ok, true);
		NGUITools.SetActive(refs.dlg_tokens_ok_sprite, true);
		NGUITools.SetActive(refs.dlg_btn_cancel, true);
	}

	/// <summary>
	/// Hides every part of both wheel dialogs, so each Show method starts from a blank dialog and
	/// turns on only its own parts.
	/// </summary>
	static void HideDialog()
	{
		GameObject[] parts = new GameObject[]
		{
			refs.dlg_won_caption, refs.dlg_lbl_item_title, refs.dlg_btn_ok, refs.dlg_btn_ok_sprite,
			refs.dlg_caption_tokens, refs.dlg_icon_token_left, refs.dlg_icon_token_right, refs.dlg_tokens_ok,
			refs.dlg_tokens_ok_sprite, refs.dlg_btn_cancel, refs.dlg_left_coins, refs.dlg_right_coins,
			refs.dlg_left_dollars, refs.dlg_right_dollars, refs.dlg_icon_left_GoldBar, refs.dlg_icon_right_GoldBar,
			refs.dlg_icon_left_Diamonds, refs.dlg_icon_right_Diamonds, refs.dlg_bg, refs.dlg_shade, refs.dialogGroup
		};
		for (int i = 0; i < parts.Length; i++)
		{
			NGUITools.SetActive(parts[i], false);
		}
		NGUITools.SetActive(refs.dlg_left_prize.gameObject, false);
		NGUITools.SetActive(refs.dlg_right_prize.gameObject, false);
	}

	static void RefreshLabels()
	{
		cMasterPrefs prefs = cMasterPrefs.Instance;
		refs.lblSpinTokens.text = prefs.SpinTokens.ToString();
		refs.lblCoins.text = prefs.Coins.ToString();
		refs.lblBucks.text = prefs.Dollars.ToString();
		refs.lblGoldBar.text = prefs.GoldBars.ToString();
		refs.lblDiamond.text = prefs.Diamonds.ToString();
	}

	/// <summary>
	/// The labels are refreshed again on close.
	/// </summary>
	public static void PrizeDialogClosed()
	{
		dialogOn = false;
		HideDialog();
		RefreshLabels();
	}

	public static void MoreTokensDialogClosed()
	{
		dialogOn = false;
		HideDialog();
	}

	public static void HideDiamondDialog()
	{
		dialogOn = false;
		NGUITools.SetActive(refs.diamondDialog, false);
		RefreshLabels();
	}
}
