using UnityEngine;

public class eLeaderBoardSetRank : MonoBehaviour {

    public UISprite RankSpirit;
    public UILabel RankCount;
    public Transform RankTransform;
    public MyDownloadTexture Avatar;
    public UILabel Name;
    public UILabel CoinCount;
    
    /// <summary>
    /// Fills one leaderboard row from a KTUser, then picks a medal sprite for ranks 1 to 3 and a
    /// plain one for every other rank.
    /// </summary>
    public void SetRankList(KTUser user)
    {
        this.RankCount.text = user.rank.ToString();
        // The url is set right after instantiation, before MyDownloadTexture's Start runs, so that
        // Start uses it; a url of 10 characters or fewer there falls back to the default head
        // texture.
        this.Avatar.url = user.headerUrl + "_32x32";
        this.Name.text = user.nickname;
        this.CoinCount.text = user.score;

        // Switches on the rank text just set. Rank 1 gives "1" and the Rank1 sprite at 48 by 38.
        // Rank 4 and beyond get the 34 by 34 RankNormal sprite placed slightly higher.
        switch (RankCount.text)
        { 
            case "1":
                this.RankSpirit.spriteName = "Rank1";
                this.RankSpirit.SetDimensions(48, 38);
                this.RankTransform.transform.localPosition = new Vector3(-1.1f, -6.1f, 0f);
                break;
            case "2":
                this.RankSpirit.spriteName = "Rank2";
                this.RankSpirit.SetDimensions(48, 38);
                this.RankTransform.transform.localPosition = new Vector3(-1.1f, -6.1f, 0f);
                break;
            case "3":
                this.RankSpirit.spriteName = "Rank3";
                this.RankSpirit.SetDimensions(48, 38);
                this.RankTransform.transform.localPosition = new Vector3(-1.1f, -6.1f, 0f);
                break;
            default:
                this.RankSpirit.spriteName = "RankNormal";
                this.RankSpirit.SetDimensions(34, 34);
                this.RankTransform.transform.localPosition = new Vector3(-1.1f, -3.8f, 0f);
                break;
        }
    }
}
