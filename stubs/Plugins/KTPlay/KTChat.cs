// Stand-in for the KTPlay SDK's chat API: the group chat opens the KTPlay view.
using UnityEngine;

public class KTChat
{
	public static void ShowGroupChatView(string groupId)
	{
		Debug.Log("KTPlay group chat " + groupId);
		KTPlay.Show();
	}
}
