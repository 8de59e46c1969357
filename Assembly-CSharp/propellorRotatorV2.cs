using UnityEngine;

public class propellorRotatorV2 : MonoBehaviour
{
    //objects
    public float x;
    public float y;
    public float z;

    // Update is called once per frame
    void Update()
    {
        // Fields are degrees per second; deltaTime keeps the spin frame-rate independent.
        transform.localRotation *= Quaternion.Euler(Time.deltaTime * x, Time.deltaTime * y, Time.deltaTime * z);

    }
}
