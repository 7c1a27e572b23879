using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The program's start: opens the database, signs in the configured user and runs the main window.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			try
			{
				Start(ConfigurationManager.AppSettings["Database"], ConfigurationManager.AppSettings["User"]);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "The program cannot start", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// An error a screen does not catch is shown and the program goes on, as Windows Forms does by default.
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
			{
				MessageBox.Show(e.Exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			};
			Application.Run(new MainForm());
		}

		/// <summary>
		/// Opens (or first creates) the database at that path, relative to the program's folder,
		/// and signs in the user of that code.
		/// </summary>
		public static ClientApplicationManager Start(string databasePath, string userCode)
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			DataAccess dataAccess = DataAccess.OpenDatabase(Path.Combine(folder, databasePath),
				Path.Combine(folder, "Database", "schema.sql"), Path.Combine(folder, "Database", "seed.sql"));
			return ClientApplicationManager.Login(new ServiceFactory(dataAccess), userCode);
		}
	}
}
