using UnityEngine;
using Wrld;

/// <summary>
/// Drives the HUD readouts of altitude, latitude, longitude and speed in the chosen units, and
/// shows the saved plane model.
/// </summary>
public class planeInfo : MonoBehaviour
{
	public RaycastHit hit;

	public double altitude;
	public double latitude;
	public double longitude;
	public double altitudeRounded;
	public double latitudeRounded;
	public double longitudeRounded;

	public Transform planeTr;
	public GameObject terrain;
	public TextMesh altitudeText;
	public TextMesh latitudeText;
	public TextMesh longitudeText;
	public TextMesh planeSpeedText;
	public Wrld.Space.LatLongAltitude alt;
	public Camera cam;

	public bool alt_in = false;
	public bool alt_m = false;
	public bool alt_ft = false;
	public bool alt_yd = false;
	public bool alt_mi = false;

	public throttleControl throttleScr;

	public bool speed_mph = false;
	public bool speed_kph = false;
	public bool speed_fps = false;
	public bool speed_mps = false;

	public GameObject smallPlane;
	public GameObject mediumPlane;
	public GameObject largePlane;
	public GameObject boeingPlane;
	public GameObject militaryTransportPlane;
	public GameObject stealthJetPlane;
	public GameObject stealthBomberPlane;
	public GameObject MQ9Drone;
	public string planeType = string.Empty;

	void Start ()
	{
		// A missing key returns an empty string, which matches no model, so no plane is activated.
		planeType = PlayerPrefs.GetString ("planeType");
		if (planeType == "smallPlane") 
		{ 
			smallPlane.SetActive (true);
		}
		if (planeType == "mediumPlane") 
		{ 
			mediumPlane.SetActive (true);
		}
		if (planeType == "largePlane") 
		{ 
			largePlane.SetActive (true);
		}
		if (planeType == "boeingPlane") 
		{ 
			boeingPlane.SetActive (true);
		}
		if (planeType == "militaryTransportPlane") 
		{ 
			militaryTransportPlane.SetActive (true);
		}
		if (planeType == "stealthJet") 
		{ 
			stealthJetPlane.SetActive (true);
		}
		if (planeType == "stealthBomber") 
		{ 
			stealthBomberPlane.SetActive (true);
		}
		if (planeType == "MQ-9Drone") 
		{ 
			MQ9Drone.SetActive (true);
		}
	}

	void Update () 
	{
		Wrld.Api api = Wrld.Api.Instance;
		// Viewport centre at the near clip plane; the geographic point under it is used for the
		// latitude and longitude shown.
		Vector3 screenPointNearMiddle = new Vector3 (0.5f, 0.5f, cam.nearClipPlane);

		alt = api.CameraApi.ViewportToGeographicPoint(screenPointNearMiddle, cam);

		if (alt_ft) 
		{
			altitudeRounded = System.Math.Round (altitude * 3.28084, 2);
			altitudeText.text = altitudeRounded.ToString () + " ft";
		}
		if (alt_m) 
		{
			altitudeRounded = System.Math.Round (altitude, 2);
			altitudeText.text = altitudeRounded.ToString () + " m";
		}
		if (alt_in) 
		{
			altitudeRounded = System.Math.Round (altitude * 39.3701, 2);
			altitudeText.text = altitudeRounded.ToString () + " in";
		}
		if (alt_yd) 
		{
			altitudeRounded = System.Math.Round (altitude * 1.09361, 2);
			altitudeText.text = altitudeRounded.ToString () + " yd";
		}
		if (alt_mi) 
		{
			altitudeRounded = (altitude / 1609.34);
			double finalRound = System.Math.Round (altitudeRounded, 2);
			altitudeText.text = finalRound.ToString () + " mi";
		}

		// Latitude and longitude are rounded to 4 decimal places, about 11 m of latitude.
		latitude = alt.GetLatitude ();

		latitudeRounded = System.Math.Round (latitude, 4);
		longitude = alt.GetLongitude ();

		longitudeRounded = System.Math.Round (longitude, 4);
		latitudeText.text = latitudeRounded.ToString () + "°";
		longitudeText.text = longitudeRounded.ToString () + "°";

		if (speed_mph) 
		{
			// throttleScr.speed is taken as mph; the other units are scaled from it, e.g. 100 mph
			// is 160.93 km/h.
			double speedMPH = System.Math.Round (throttleScr.speed, 2);
			planeSpeedText.text = speedMPH.ToString () + " mph";
		}

		if (speed_kph) 
		{
			double speedKPH = System.Math.Round (throttleScr.speed * 1.60934, 2);
			planeSpeedText.text = speedKPH.ToString () + " km/h";
		}

		if (speed_fps) 
		{
			double speedFPS = System.Math.Round (throttleScr.speed * 1.4667, 2);
			planeSpeedText.text = speedFPS.ToString () + " ft/s";
		}

		if (speed_mps) 
		{
			double speedMPS = System.Math.Round (throttleScr.speed * 0.44704, 2);
			planeSpeedText.text = speedMPS.ToString () + " m/s";
		}

		// altitude changes only when the hit object is on the Default layer; other hits leave the
		// last value in place.
		if (Physics.Raycast(planeTr.position, -transform.up * 50000f, out hit, Mathf.Infinity) && hit.transform.gameObject.layer == LayerMask.NameToLayer("Default")) 
		{
			altitude = hit.distance;
		}
		// With nothing below the plane, the altitude text becomes "< 0" and overrides the unit
		// text set above.
		if (!Physics.Raycast(planeTr.position, -transform.up * 50000f, out hit, Mathf.Infinity)) 
		{
			altitudeText.text = "< " + 0;
		}
	}
} 
