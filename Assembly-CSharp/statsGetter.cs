/*
 * Loads one saved stat from PlayerPrefs at start and gives it to a Typewriter as its initial text,
 * either as an int or as a float rounded to rounder decimals with optionalDetails appended.
 */
using System;
using UnityEngine;

public class statsGetter : MonoBehaviour
{
	public Typewriter typeScr;
	public string numPrefName = string.Empty;
	public string optionalDetails = string.Empty;
	public int num;
	public float num2;
	public int rounder;
	public bool intPref;
	public bool floatPref;

	void Start () 
	{
		if(intPref == true)
		{
			num = PlayerPrefs.GetInt (numPrefName);
			typeScr.initialText = num.ToString ();
		}
		if(floatPref == true)
		{
			num2 = PlayerPrefs.GetFloat(numPrefName);
			float xRounded = (float)System.Math.Round(num2, rounder);
			typeScr.initialText = xRounded.ToString () + optionalDetails;
		}
	}
}
