// Written from the callers of the first commit because the combat engine was not in it.
using UnityEngine;

/// <summary>
/// The lock-on effect: it stays on the target it is given.
/// </summary>
public class suodingEff : MonoBehaviour
{
    public Transform targetTf;

    void LateUpdate()
    {
        if (targetTf != null)
            transform.position = targetTf.position;
    }
}
