using UnityEngine;

public class rotationSame : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        // Overwrites world rotation every frame, so parent turns never tilt this object.
        transform.rotation = Quaternion.Euler(-1.076f, -52.868f, -0.548f);
    }
}
