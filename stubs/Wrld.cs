// Stand-in for the WRLD 3D map SDK. Nothing is streamed or drawn, but the geography is computed:
// world x east and z north in metres about the map's start point, on a spherical earth, y the altitude.
using System;
using UnityEngine;

namespace Wrld
{
	// The map: holds its start point and makes Api.Instance.
	public class WrldMap : MonoBehaviour
	{
		public double startLatitude;
		public double startLongitude;

		void Awake() { Api.Instance = new Api(this); }
	}

	public class Api
	{
		public static Api Instance;
		public readonly MapCamera.CameraApi CameraApi;
		public readonly Space.GeographicApi GeographicApi;

		internal Api(WrldMap map)
		{
			CameraApi = new MapCamera.CameraApi(map);
			GeographicApi = new Space.GeographicApi(map);
		}

		internal const double EarthRadius = 6378137;

		internal static Space.LatLongAltitude ToGeographic(WrldMap map, Vector3 world)
		{
			double lat = map.startLatitude + world.z / EarthRadius * 180 / Math.PI;
			double lon = map.startLongitude + world.x / (EarthRadius * Math.Cos(map.startLatitude * Math.PI / 180)) * 180 / Math.PI;
			return new Space.LatLongAltitude(lat, lon, world.y);
		}

		internal static Vector3 ToWorld(WrldMap map, Space.LatLongAltitude point)
		{
			double x = (point.GetLongitude() - map.startLongitude) * Math.PI / 180 * EarthRadius * Math.Cos(map.startLatitude * Math.PI / 180);
			double z = (point.GetLatitude() - map.startLatitude) * Math.PI / 180 * EarthRadius;
			return new Vector3((float)x, (float)point.GetAltitude(), (float)z);
		}
	}

	public class FlyCameraBehaviour : MonoBehaviour
	{
		public Transform obj;
	}
}

namespace Wrld.MapCamera
{
	public class CameraJumpBehaviour : MonoBehaviour { }

	public class CameraApi
	{
		readonly WrldMap map;
		internal CameraApi(WrldMap map) { this.map = map; }

		public Space.LatLongAltitude ViewportToGeographicPoint(Vector3 viewportPoint, Camera camera)
		{
			return Api.ToGeographic(map, camera.ViewportToWorldPoint(viewportPoint));
		}
	}
}

namespace Wrld.Space
{
	public struct LatLong
	{
		public double latitude;
		public double longitude;
	}

	public struct LatLongAltitude
	{
		double latitude, longitude, altitude;

		public LatLongAltitude(double latitude, double longitude, double altitude)
		{
			this.latitude = latitude;
			this.longitude = longitude;
			this.altitude = altitude;
		}

		public double GetLatitude() { return latitude; }
		public double GetLongitude() { return longitude; }
		public double GetAltitude() { return altitude; }

		public Common.Maths.DoubleVector3 ToECEF()
		{
			double r = Api.EarthRadius + altitude, lat = latitude * Math.PI / 180, lon = longitude * Math.PI / 180;
			return new Common.Maths.DoubleVector3(r * Math.Cos(lat) * Math.Cos(lon), r * Math.Cos(lat) * Math.Sin(lon), r * Math.Sin(lat));
		}

		internal static LatLongAltitude FromECEF(Common.Maths.DoubleVector3 p)
		{
			double r = Math.Sqrt(p.x * p.x + p.y * p.y + p.z * p.z);
			return new LatLongAltitude(Math.Asin(p.z / r) * 180 / Math.PI, Math.Atan2(p.y, p.x) * 180 / Math.PI, r - Api.EarthRadius);
		}
	}

	public class GeographicTransform : MonoBehaviour
	{
		internal Common.Maths.DoubleVector3 ecef;
		public void SetPosition(Common.Maths.DoubleVector3 position) { ecef = position; }
	}

	public class GeographicApi
	{
		readonly WrldMap map;
		internal GeographicApi(WrldMap map) { this.map = map; }

		// Puts the transform at the world position of the point that it was given.
		public void RegisterGeographicTransform(GeographicTransform geographicTransform)
		{
			geographicTransform.transform.position = Api.ToWorld(map, LatLongAltitude.FromECEF(geographicTransform.ecef));
		}
	}
}

namespace Wrld.Common.Maths
{
	public struct DoubleVector3
	{
		public double x, y, z;
		public DoubleVector3(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
	}
}
