using UnityEngine;

/// <summary>
/// Spins -250 degrees per second about z. Scaling by deltaTime keeps the speed independent of frame
/// rate.
/// </summary>
public class LoadingAnimator : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // Slow down
        transform.Rotate(0, 0, -250 * Time.deltaTime);
    }
}

/// <summary>
///  Loading Scene initialisaiton - do loading and transition handling
/// </summary>
public class eLoadingSceneHelper : MonoBehaviour
{

    void Start()
    {
        SetGameOrientation();
        LoadOfflineEconomy();
    }

    /// <summary>
    /// Portrait only, either way up; landscape rotation is disabled.
    /// </summary>
    void SetGameOrientation()
    {
        Screen.orientation = ScreenOrientation.AutoRotation;
        Screen.autorotateToPortrait = true;
        Screen.autorotateToPortraitUpsideDown = true;
        Screen.autorotateToLandscapeRight = false;
        Screen.autorotateToLandscapeLeft = false;
    }

    /// <summary>
    /// economyString is null when Resources holds no TextAsset named "Economy".
    /// </summary>
    void LoadOfflineEconomy()
    {
        // Get the default economy file from the Resources directory
        TextAsset economyString = Resources.Load("Economy") as TextAsset;
        // Load the game to the main menu
        cAppManager.GameLaunched(economyString);
    }


}
