using System;
using System.Configuration;
using System.IO;

namespace Veldazo
{
	public partial class ClientApplicationManager
	{
		/// <summary>
		/// Opens the national price file's database (setting NationalStockDatabase, relative to the
		/// program's folder) as NationalStockFactory, unless it is open already.
		/// </summary>
		public void LoginNationalStock()
		{
			if (NationalStockFactory != null)
				return;
			string path = ConfigurationManager.AppSettings["NationalStockDatabase"];
			if (string.IsNullOrEmpty(path))
				throw new Exception("No national price file database is set (setting NationalStockDatabase)");
			NationalStockFactory = OpenNationalStockDatabase(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
		}

		/// <summary>A factory over the national price file at that path, made from Database/nationalstock.sql when missing.</summary>
		public static ServiceFactory OpenNationalStockDatabase(string path)
		{
			return new ServiceFactory(DataAccess.OpenDatabase(path, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "nationalstock.sql"), null));
		}

		/// <summary>Clients whose stock carries a standard cost the price file keeps up to date.</summary>
		public bool IsDalderoVeldazoClient
		{
			get { return HelperObject.ObjectToBool(Factory.DataAccess.ExecuteScalar("SELECT IsDalderoVeldazoClient FROM DatabaseManager")); }
		}

		/// <summary>Clients whose new stock takes the price file's buy price and Powerbase code.</summary>
		public bool IsPowerbaseVeldazoClient
		{
			get { return HelperObject.ObjectToBool(Factory.DataAccess.ExecuteScalar("SELECT IsPowerbaseVeldazoClient FROM DatabaseManager")); }
		}
	}
}
