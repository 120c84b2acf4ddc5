/*
 * Hides the assigned object when clicked, closing that dialog.
 */
using UnityEngine;

public class eClosepowerUplockDialoge : MonoBehaviour {

    public GameObject obj;

    void OnClick()
    {
        Debug.Log("Hide");
        obj.SetActive(false);
    }
	void Update()
	{
	}
}
