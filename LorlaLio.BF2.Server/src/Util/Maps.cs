/*
 * Turns underscores in map names into spaces, then maps four names, case-insensitively, to joined
 * lowercase forms.
 */
using System;

namespace LorlaLio.BF2.Server.Util
{
	/// <summary>
	/// Normalizes map names.
	/// </summary>
	public class Maps
	{
		public Maps()
		{
		}

		public static string FixMapName(string name)
		{
			name = name.Replace("_", " ");

			// For example, "Great_Wall" becomes "Great Wall" and returns "greatwall"; unmatched
			// names come back with their new spaces.
			if(name.ToLower() == "operation smoke screen")
				return "operationsmokescreen";
			else if(name.ToLower() == "great wall")
				return "greatwall";
			else if(name.ToLower() == "operation harvest")
				return "operationharvest";
			else if(name.ToLower() == "operation road rage")
				return "operationroadrage";
			else return name;
		}
	}
}
