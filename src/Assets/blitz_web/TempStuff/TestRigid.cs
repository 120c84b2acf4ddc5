using UnityEngine;

public class TestRigid : MonoBehaviour
{
    void FixedUpdate()
    {
        DebugUtility.Debug.Log(GetComponent<Rigidbody>().velocity.ToString());
    }
}
