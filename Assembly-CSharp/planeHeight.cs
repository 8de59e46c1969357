using UnityEngine;

/// <summary>
/// Measures the height above the first collider straight below the object.
/// </summary>
public class planeHeight : MonoBehaviour
{
	public RaycastHit hit;

	public double altitude;
	public double latitude;
	public double longitude;
	public double altitudeRounded;
	public double latitudeRounded;
	public double longitudeRounded;
	public double heightAboveGround;
	public double planeSpeed;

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

	void Start ()
	{
		terrain = GameObject.Find ("Terrain");
	}

	void Update () 
	{
		// Fallback that uses the "Terrain" object's y; a raycast hit below replaces it.
		heightAboveGround = transform.position.y - terrain.transform.position.y;

		// The ray points straight down whatever the plane's attitude, so banking or rolling does not
		// lengthen it.
		if (Physics.Raycast (transform.position, Vector3.down, out hit, Mathf.Infinity))
		{
			heightAboveGround = hit.distance;
			altitude = heightAboveGround;
		}
	}
} 
