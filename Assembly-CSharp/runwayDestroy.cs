/*
 * At start, destroys an active scene object named planeName if one is found, which may be this
 * very object.
 */
using UnityEngine;

public class runwayDestroy : MonoBehaviour {

    public string planeName;

    
    void Start()
    {
        GameObject newPlane = GameObject.Find(planeName);

       
        if (newPlane)
        {
            Destroy(newPlane);
        }

        
        if (newPlane == gameObject)
        {
            return;
        }
    }

    
}
