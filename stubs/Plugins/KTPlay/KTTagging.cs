// Stand-in for the KTPlay SDK's tagging (analytics) API: an event is accepted when its name or id is given and its numbers are not negative.
using UnityEngine;

public class KTTagging
{
	static bool Tag(string id, long number, string line)
	{
		bool valid = !string.IsNullOrEmpty(id) && number >= 0;
		Debug.Log("KTTagging " + line + " " + id + (valid ? "" : " (rejected)"));
		return valid;
	}

	public static bool OnChargeRequest(string orderId, string currencyType, int currencyAmount, string productId, long productAmount, string paymentChannel)
	{
		return Tag(orderId, currencyAmount < 0 || productAmount < 0 ? -1 : 0, "charge request " + productId);
	}

	public static bool OnChargeSuccess(string orderId)
	{
		return Tag(orderId, 0, "charge success");
	}

	public static bool OnStageStart(int stage)
	{
		return Tag("stage", stage, "stage start " + stage);
	}

	public static bool OnStagePass(int stage, long score)
	{
		return Tag("stage", stage < 0 ? -1 : score, "stage pass " + stage + " " + score);
	}

	public static bool OnStageFailed(int stage, long score)
	{
		return Tag("stage", stage < 0 ? -1 : score, "stage failed " + stage + " " + score);
	}

	public static bool OnLevelUp(int level, long score)
	{
		return Tag("level", level < 0 ? -1 : score, "level up " + level + " " + score);
	}

	public static bool SetUserProfile(string name, int age, int gender)
	{
		return Tag(name, age, "user profile");
	}

	public static bool SetNumericalValue(string key, int value)
	{
		return Tag(key, 0, "value " + value);
	}

	public static bool SetValue(string key, string value)
	{
		return Tag(key, 0, "value " + value);
	}
}
