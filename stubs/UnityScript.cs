// Stand-in for the engine's UnityScript runtime: the one helper that RiverRefraction calls.
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array a) { return a.Length; }
	}
}
