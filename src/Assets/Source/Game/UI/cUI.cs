using UnityEngine;

/// <summary>
/// Switches the screens. Each screen is a scene of its own; the scene's helper opens its manager.
/// </summary>
public static class cUI
{
	public enum UI
	{
		mainMenu,
		shop,
		slotMachine,
		grandWheel,
		coinLab,
		prizeCabinet,
		options,
		quest,
		questCard,
		playerEditor,
		spawner,
		outOfCoins,
		potion
	}

	public static UI activeId = UI.mainMenu;
	public static UI sender = UI.mainMenu;
	public static UI redirectOnCloseUI = UI.mainMenu;

	static AppstateHelper appStateHelper = null;

	// the persistent app-level holder (loading view, purchase dialog, waiter, tutorial panel)
	public static AppstateHelper appState
	{
		get
		{
			if (appStateHelper == null)
			{
				appStateHelper = Object.FindObjectOfType<AppstateHelper>();
			}
			return appStateHelper;
		}
	}

	public static void Initialize()
	{
		appStateHelper = Object.FindObjectOfType<AppstateHelper>();
	}

	public static void SetUI(UI id)
	{
		UI previous = activeId;

		if (previous == UI.shop)
		{
			cShop.OnClose();
		}

		// the quest card is a view of the quest scene
		bool sameScene = (previous == UI.quest || previous == UI.questCard) && (id == UI.quest || id == UI.questCard);

		// leaving the shop or the quests goes back to where they were opened from
		if ((previous == UI.shop || previous == UI.quest || previous == UI.questCard) && !sameScene)
		{
			if (id == UI.mainMenu)
			{
				id = redirectOnCloseUI;
			}
			redirectOnCloseUI = UI.mainMenu;
		}

		activeId = id;
		// the menu that led here is left with the table
		gSimulation.isMenuOpened = false;

		cAudio.UpdateMusic();

		string scene = GetSceneName(id);
		if (scene != null && !sameScene)
		{
			Application.LoadLevel(scene);
		}
	}

	static string GetSceneName(UI id)
	{
		switch (id)
		{
			case UI.mainMenu:
				return "Main";
			case UI.shop:
				return "Shop";
			case UI.slotMachine:
				return "SlotMachine";
			case UI.grandWheel:
				return "GrandWheel";
			case UI.coinLab:
				return "CoinLab";
			case UI.prizeCabinet:
				return "PrizeCabinet";
			case UI.options:
				return "Options";
			case UI.quest:
			case UI.questCard:
				return "Quest";
			case UI.playerEditor:
				return "PlayerEditor";
			case UI.spawner:
				return "Spawner";
		}
		return null;
	}
}
