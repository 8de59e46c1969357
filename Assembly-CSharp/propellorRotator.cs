using UnityEngine;

public class propellorRotator : MonoBehaviour
{
    //objects
    public float RotationSpeed = 1f;

    // Update is called once per frame
    void Update()
    {
        // Per-frame step, not scaled by deltaTime, so spin speed follows frame rate.
        transform.localRotation *= Quaternion.Euler(0, RotationSpeed * 5, 0);

    }
}
