/*
 * A button handler whose itemType, set on the component, picks what a click does: the leaderboard,
 * more games, community, exchange or coin lab. Clicks are ignored while a power-up is active.
 */
using UnityEngine;

public class Menu_btns_event : MonoBehaviour {

    public static pUIHudDialogReferences refs = null;
    public enum ItemTypes { Leaderboard, viewMoreGames, MailBox, Upgrades, Community, Exchange }
    public ItemTypes itemType;
    
    void OnClick()
    {
        ClickAudio();
        // ClickAudio has already played the warning sound in this case, so returning here blocks
        // every item type while a power-up runs.
        if (cHud.isPowerUpActive())
            return;
        switch (itemType)
        {
            // MailBox is accepted but triggers no action.
            case ItemTypes.MailBox:
                break;

            case ItemTypes.viewMoreGames:
                mmSDKDelegate.getInstance().viewMoreGames();
                break;
            case ItemTypes.Leaderboard:
                eHudDlgLeaderBoard.LeaderBoardInit();
                break;
            case ItemTypes.Upgrades:
                cAnalyticsInterface.MenuSelected("Coin Lab");
                cUI.SetUI(cUI.UI.coinLab);
                break;
            case ItemTypes.Community:
                mmSDKDelegate.getInstance().ShowKTPlay();
                break;
            case ItemTypes.Exchange:
                mmSDKDelegate.getInstance().ShowExchangeView();
                break;
        }
    }

    /// <summary>
    /// Plays the tutorialProgress sound only while a power-up is active and is silent otherwise.
    /// </summary>
    void ClickAudio()
    {
        if (cHud.isPowerUpActive())
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
    }
}
