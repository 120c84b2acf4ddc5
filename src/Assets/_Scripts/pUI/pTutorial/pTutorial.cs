/*
 * Holds inspector-assigned references to the tutorial's background and fader, a dialog and
 * speech-bubble pair for each tutorial step, and alpha tweens for character expressions. It has no
 * behaviour of its own, so every field stays null unless it is assigned in the inspector.
 */
using UnityEngine;

public class pTutorial : MonoBehaviour {
	public GameObject background;
	public GameObject welcomeDialog;
	public GameObject welcomeBubble;
	public GameObject letsStartDialog;
	public GameObject letsStartBubble;
	public GameObject powerUpDialog;
	public GameObject powerUpBubble;
	public GameObject questDialog;
	public GameObject questBubble;
	public GameObject wellDoneDialog;
	public GameObject wellDoneBubble;
	public GameObject completeFirstQuestDialog;
	public GameObject completeFirstQuestBubble;
	public GameObject wonCoinsDialog;
	public GameObject wonCoinsBubble;
	public GameObject spinWheelDialog;
	public GameObject spinWheelBubble;
	public GameObject fader;
	public GameObject questStartSadExpBubble;
    public GameObject questStartSadExpDialog;
	public GameObject questEndHappyExpBubble;
    public GameObject questEndHappyExpDialog;
	
	public TweenAlpha sadExpAlpha;
    public TweenAlpha welcomeCharacterAlpha;//for special welcome
	
	public GameObject claimRewardDialogBubble;
	public GameObject claimRewardDialog;
}
