/*
 * Plays the attached TweenRotation forward once at Start, so the object needs that component.
 */
using UnityEngine;

public class eUpgradeInProgressAnimation : MonoBehaviour
{
    private TweenRotation tween;

    void Start()
    {
        tween = gameObject.GetComponent<TweenRotation>();
        Rotate();
    }

    void Rotate()
    {
        tween.Play(true);
    }
}
