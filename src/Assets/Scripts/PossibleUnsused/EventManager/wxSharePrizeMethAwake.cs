/*
 * On Awake, loads a texture from Resources named by a prefix plus the saved MeshPostCardCount (-1
 * when missing) and assigns it to the mesh material.
 */
using UnityEngine;

public class wxSharePrizeMethAwake : MonoBehaviour
{
	void Awake ()
	{
		GetComponent<MeshRenderer> ().material.mainTexture = Resources.Load("MeshPostCard_" + PlayerPrefs.GetInt("MeshPostCardCount", -1)) as Texture2D;
	}
}
