/*
 * Starts each cloud's TweenPosition so it drifts sideways at a fixed z, at a random height and
 * speed.
 */
using UnityEngine;

public class eAnimateCloudes : MonoBehaviour
{
    private const float zValue = -0.46f;
    public GameObject[] cloudes;
    /// <summary>
    /// Indexed by cloud, so cloudes may hold at most these two entries; cloud 0 moves from 0.51 to
    /// -0.48 and cloud 1 the reverse.
    /// </summary>
    private float[] xFromValues = new float[] { 0.51f, -0.48f };
    private float[] xtoValues = new float[] { -0.48f, 0.51f };
    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < cloudes.Length; i++)
        {
            // The same y is used for from and to, so each cloud stays level.
            float yValue = UnityEngine.Random.Range(0.12f, 0.15f);
            TweenPosition tween = cloudes[i].GetComponent<TweenPosition>();
            tween.from = new Vector3(xFromValues[i], yValue, zValue);
            tween.to = new Vector3(xtoValues[i], yValue, zValue);
            tween.duration = UnityEngine.Random.Range(20f, 30f);
            tween.ResetToBeginning();
            tween.Play(true);
        }
    }


    void OnAnimationEnd()
    {

    }
}
