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
		user.userId = Field(f, 0);
		user.headerUrl = Field(f, 1);
		user.nickname = Field(f, 2);
		int.TryParse(Field(f, 3), out user.gender);
		user.score = Field(f, 4);
		int.TryParse(Field(f, 5), out user.rank);
		user.snsUserId = Field(f, 6);
		user.loginType = Field(f, 7);
		user.gameUserId = Field(f, 8);
		user.scoreTag = Field(f, 9);
		long.TryParse(Field(f, 10), out user.originScore);
		return user;
	}

	static string Field(string[] f, int i)
	{
		return i < f.Length ? f[i] : "";
	}
}
