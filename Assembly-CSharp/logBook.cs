/*
 * Holds inspector-assigned TextMesh references for ten numbered latitude and longitude label
 * pairs, and defines no methods of its own.
 */
using UnityEngine;

public class logBook : MonoBehaviour {


	/// <summary>
	/// Each latitudeText field pairs with the longitudeText field of the same number, from 1 to 10.
	/// </summary>
	public TextMesh latitudeText1;
	public TextMesh longitudeText1;

	public TextMesh latitudeText2;
	public TextMesh longitudeText2;

	public TextMesh latitudeText3;
	public TextMesh longitudeText3;

	public TextMesh latitudeText4;
	public TextMesh longitudeText4;

	public TextMesh latitudeText5;
	public TextMesh longitudeText5;

	public TextMesh latitudeText6;
	public TextMesh longitudeText6;

	public TextMesh latitudeText7;
	public TextMesh longitudeText7;

	public TextMesh latitudeText8;
	public TextMesh longitudeText8;

	public TextMesh latitudeText9;
	public TextMesh longitudeText9;

	public TextMesh latitudeText10;
	public TextMesh longitudeText10;

}
