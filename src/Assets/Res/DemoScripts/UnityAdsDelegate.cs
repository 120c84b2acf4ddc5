using UnityEngine;
using LitJson;

public class UnityAdsDelegate : MonoBehaviour {
}
