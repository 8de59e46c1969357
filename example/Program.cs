// Runs the startup scene as the engine would: its object with beginningPref, frames of 1/60 s
// until a scene is asked for, then prints the prefs that the run wrote and the scene asked for.
using System;
using System.Globalization;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
SystemInfo.deviceModel = args.Length > 0 ? args[0] : "";
new GameObject("startup").AddComponent<beginningPref>();
while (Host.levelsAsked.Count == 0) Host.Frame(1f / 60);
foreach (var pref in Host.prefs) Console.WriteLine(pref.Key + " = " + pref.Value);
Console.WriteLine("scene asked for: " + Host.levelsAsked[0] + " at " + Time.time.ToString("0.000") + " s");
