using UnityEngine;

public class eTableTap : MonoBehaviour
{
	void OnClick()
	{
		DropCoin(-4.4f + (Random.value * 3.1f));
	}

	public void Drop(string x)
	{
		DropCoin(float.Parse(x, System.Globalization.CultureInfo.InvariantCulture));
	}

	void DropCoin(float x)
	{
		cSpawner.DropCoin(new Vector3(Mathf.Clamp(x, -4.4f, -1.3f), 6f, 0.5f));
	}
}
