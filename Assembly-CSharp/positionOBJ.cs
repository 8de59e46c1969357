/*
 * Once at start, places CubeTransform at the configured latitude, longitude and altitude through
 * ECEF, registers it with the Wrld geographic API, and turns obj to a fixed heading.
 */
using UnityEngine;
using Wrld;
using Wrld.Common.Maths;

public class positionOBJ : MonoBehaviour
{
    public float Latitude;
    public float Longitude;
    public float Altitude;
    public Transform obj;
    public Wrld.Space.GeographicTransform CubeTransform;

    // Use this for initialization
    void Start()
    {
        var latlongAlt = new Wrld.Space.LatLongAltitude(Latitude, Longitude, Altitude);
        var ecef = latlongAlt.ToECEF();
        CubeTransform.SetPosition(ecef);
        Api.Instance.GeographicApi.RegisterGeographicTransform(CubeTransform);

        obj.localRotation = Quaternion.Euler(0, 154, 0);
    }
}
