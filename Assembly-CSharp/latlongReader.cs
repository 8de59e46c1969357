using System;
using UnityEngine;
using Wrld;
using Wrld.Space;
using Wrld.MapCamera;

/// <summary>
/// Reads the geographic point under the camera's viewport centre once at start.
/// </summary>
public class latlongReader : MonoBehaviour {

	public WrldMap wrldScr;
	public planeInfo infoScr;

	public double lat;
	public double longtit;
	public LatLongAltitude alt;
	public LatLong latlongBoth;
	public double t1;
	public double t2;
	public Camera cam;
	public GeographicTransform coordinateFrame;



	// Use this for initialization
	void Start () {
		Wrld.Api wrldApi = Wrld.Api.Instance;
		// Viewport (0.5, 0.5) is the screen centre, taken at the near clip plane.
		Vector3 camPoint = new Vector3(0.5f, 0.5f, cam.nearClipPlane);
		alt = wrldApi.CameraApi.ViewportToGeographicPoint(camPoint, cam);

		// These locals shadow the t1 and t2 fields, which stay unset.
		double t1 = alt.GetLatitude ();
		// Rounded to 6 decimals, for example 41.87811234 becomes 41.878112.
		lat = System.Math.Round(t1, 6);

		double t2 = alt.GetLongitude ();
		longtit = System.Math.Round (t2, 6);
	}		
}
