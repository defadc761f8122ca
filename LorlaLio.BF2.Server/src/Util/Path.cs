using System;
using System.IO;
using System.Reflection;


namespace LorlaLio.BF2.Server.Util
{
	/// <summary>
	/// This class returns the application's execution path
	/// </summary>
	public class Path
	{
		
		/// <summary>
		/// Returns the directory of the executing assembly
		/// </summary>
		public static string RootPath
		{
			get
			{
				return System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Convert.ToString(System.IO.Path.DirectorySeparatorChar);
			}
		}
	}
}
