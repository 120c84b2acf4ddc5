// Stand-in for the KTPlay SDK's user record (KTUser).
public class KTUser
{
	public string userId = "";
	public string headerUrl = "";
	public string nickname = "";
	public int gender;
	public string score = "";
	public int rank;
	public string snsUserId = "";
	public string loginType = "";
	public string gameUserId = "";
	public string scoreTag = "";
	public long originScore;

	internal KTUser Copy()
	{
		return (KTUser)MemberwiseClone();
	}

	internal string ToParam()
	{
		object[] fields = { userId, headerUrl, nickname, gender, score, rank, snsUserId, loginType, gameUserId, scoreTag, originScore };
		string[] parts = new string[fields.Length];
		for (int i = 0; i < fields.Length; i++)
		{
			parts[i] = KTParams.Escape(fields[i]);
		}
		return string.Join("|", parts);
	}

	internal static KTUser FromFields(string[] f)
	{
		KTUser user = new KTUser();
		user.userId = f[0];
		user.headerUrl = f[1];
		user.nickname = f[2];
		int.TryParse(f[3], out user.gender);
		user.score = f[4];
		int.TryParse(f[5], out user.rank);
		user.snsUserId = f[6];
		user.loginType = f[7];
		user.gameUserId = f[8];
		user.scoreTag = f[9];
		long.TryParse(f[10], out user.originScore);
		return user;
	}
}
