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

		// Rounded to 6 decimals, for example 41.87811234 becomes 41.878112. The t1 and t2 fields
		// stay unset.
		lat = System.Math.Round(alt.GetLatitude (), 6);
		longtit = System.Math.Round (alt.GetLongitude (), 6);
	}		
}
