using UnityEngine;

/// <summary>
/// This is an ancillary destroy object which allow the extension of the removal time on the tool.
/// </summary>
public class eDestroyObject : MonoBehaviour
{
    public float duration;

    void Start()
    {
        // A zero or negative duration leaves the object alive.
        if (duration > 0)
            Destroy(gameObject, duration);
    }
}
