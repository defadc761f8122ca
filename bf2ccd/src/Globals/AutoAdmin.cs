using System.IO;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Util;
using Path = LorlaLio.BF2.Server.Util.Path;


namespace LorlaLio.BF2.Server.Globals
{
	/// <summary>
	/// Sets and gets the Autoadmin
	/// </summary>
	public class AutoAdmin
	{
		static private dsdAA _dsAutoAdmin = new dsdAA();

		/// <summary>
		/// Loads the autoadmin/messages file from autoadmin.xml and creates defaults if it does not exist
		/// </summary>
		static public void LoadAutoAdmin()
		{
			try
			{
				//Try to Load the XML File containing the AutoAdmin Settings (if it exists) 
				_dsAutoAdmin.ReadXml(Path.RootPath + "autoadmin.xml");

			}
			catch 
			{
				//There is an error reading the Autoadmin.xml file and usually we will default here 
				Log.WriteLog("", "Autoadmin.xml file failed to load, or NOT FOUND. Loading AutoAdmin defaults...");

				//Create a new AutoAdmin Row
				_dsAutoAdmin.AutoAdmin.AddAutoAdminRow(1, false, 350, true, false, 2, false, false, 5, true, 1, 1, 
								"fuck,shit,cock,donkey cum", false, "YourClanTag1,YourClanTag2", false, false, 0, 0, false, -10, false);
			}
			//now write the file again
			WriteFile();
		}

		/// <summary>
		/// Sets the AutoAdmin DataTable into place
		/// </summary>
		/// <param name="dsAutoAdmin">the dataset for the autoadmin</param>
		static public void SetAutoAdmin(dsdAA dsAutoAdmin)
		{
			_dsAutoAdmin = dsAutoAdmin;
			WriteFile();
		}

		static private void WriteFile()
		{
			//AcceptChanges
			_dsAutoAdmin.AcceptChanges();
			if (File.Exists(Path.RootPath + "autoadmin.xml"))
				File.Delete(Path.RootPath + "autoadmin.xml");
			//Save the DataSet with the AutoAdmin information
			_dsAutoAdmin.WriteXml(Path.RootPath + "autoadmin.xml");
		}

		/// <summary>
		/// Returns the Autoadmin Messages as a DataTable
		/// </summary>
		static public dsdAA.AutoMessagesDataTable AutoMessages
		{
			get { return _dsAutoAdmin.AutoMessages; }
		}

		/// <summary>
		/// Returns the Autoadmin settings as a DataRow
		/// </summary>
		static public dsdAA.AutoAdminRow AutoAdminSettings
		{
			get { return _dsAutoAdmin.AutoAdmin[0]; }
		}

	}

}
