using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace LorlaLio.BF2.Server.CLIUtil
{
	/// <summary>
	/// Command line argument handler.
	/// 
	/// This version includes:
	///		* Ability to determine unknown switches
	///		* Ability to echo the argument string
	///
	/// Usages:
	///
	/// Each command is treated as a switch indicator, with a word being a parameter of it
	/// A parameter is an optional value for a switch
	/// A switch starts with +, - or --.
	/// 
	/// Args args = new Args();
	///	Stuff/Get/Loop through your arguments using its dictionary/list members.
	/// </summary>
	public class Arguments
	{
		StringDictionary Parameters;
		string[] _args;

        /// <summary>
        /// Overrides the default ToString method so that the Arguments class
        /// can return the orginal argument input as a single string.
        /// </summary>
        /// <returns>All arguments as a single constructed string.</returns>
        public override string ToString()
        {
            return string.Join(" ", _args);
        }

        /// <summary>
        /// Returns a comma delimited list of unknown switches.
        /// </summary>
        public string GetListUnknown(string[] KnownParams)
        {
            string ret = "";
            foreach (string key in Parameters.Keys)
            {
                if (Array.IndexOf(KnownParams, key) < 0)
                    ret = ret + key + ", ";
            }
            return ret.TrimEnd(new char[2] { ',', ' ' });
        }

		/// <summary>
		/// The class constructor Arguments handles it all!
		/// </summary>
		public Arguments(string[] Args)
		{
			_args = Args;

			Parameters = new StringDictionary();

			Regex Splitter = new Regex(@"^\+|^-{1,2}", RegexOptions.IgnoreCase|RegexOptions.Compiled);

			Regex Remover = new Regex(@"^['""]?(.*?)['""]?$", RegexOptions.IgnoreCase|RegexOptions.Compiled);

			string Parameter = null;
			string[] Parts;

			// Valid parameters forms:
			// {+} {-} {--}
			// Examples: 
			// +cmd cmdparam +modifier modifierparam --redir root
			foreach(string Txt in Args)
			{
				// Look for new parameters (+ or -)
				Parts = Splitter.Split(Txt, 3);

				switch(Parts.Length)
				{
					// Found a value (for the last parameter found (space separator))
				case 1:
					if(Parameter != null)
					{
						if(!Parameters.ContainsKey(Parameter))
						{
							Parts[0] = Remover.Replace(Parts[0], "$1");

							Parameters.Add(Parameter, Parts[0]);
						}
						Parameter = null;
					}
					
					break;

					// params
				case 2:
					if(Parameter != null)
					{
						if(!Parameters.ContainsKey(Parameter))
							Parameters.Add(Parameter, "");
					}
					Parameter = Parts[1];
					break;
					
					// params with value
				case 3:
					if(Parameter != null)
					{
						if(!Parameters.ContainsKey(Parameter))
							Parameters.Add(Parameter, "");
					}
					
					Parameter = Parts[1];

					if(!Parameters.ContainsKey(Parameter))
					{
						Parts[2] = Remover.Replace(Parts[2], "$1");
						Parameters.Add(Parameter, Parts[2]);
					}
					
					Parameter = null;
					break;
				}
			}

			if(Parameter != null)
			{
				if(!Parameters.ContainsKey(Parameter))
					Parameters.Add(Parameter, "");
			}
		}

		/// <summary>
		/// Retrieve a parameter value if it exists.
		/// Overrides the default C# [] operator.
		/// </summary>
		/// <param name="Param">Parameter name</param>
		public string this [string Param]
		{
			get
			{
				return( Parameters[Param] );
			}
		}
	}
}
