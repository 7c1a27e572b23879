using System;
using System.IO;

namespace Veldazo.Tests
{
	/// <summary>
	/// Starts the program as Program.Main does, on a new database made from schema.sql and seed.sql,
	/// with ADMIN signed in, no window of an earlier test left open.
	/// </summary>
	public static class TestDatabase
	{
		public static ClientApplicationManager Start()
		{
			foreach (System.Windows.Forms.Form form in System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms)))
				form.Dispose();
			// Mono's GDI+ frees fonts on the finalizer thread; they go now, while no window draws, not all at the end.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			string path = Path.Combine(Path.GetTempPath(), "enterprise-test-" + Guid.NewGuid().ToString("N") + ".db");
			return Program.Start(path, "ADMIN");
		}

		/// <summary>Runs SQL with its values as parameters (name, value, ...).</summary>
		public static int Execute(string sql, params object[] nameValuePairs)
		{
			return ClientApplicationManager.Instance.Factory.DataAccess.ExecuteNonQuery(sql, nameValuePairs);
		}

		public static object Scalar(string sql, params object[] nameValuePairs)
		{
			return ClientApplicationManager.Instance.Factory.DataAccess.ExecuteScalar(sql, nameValuePairs);
		}

		/// <summary>A private field or method of a form, as the form's own events use it.</summary>
		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(owner);
		}

		public static object Call(object owner, string name, params object[] arguments)
		{
			return owner.GetType().GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).Invoke(owner, arguments);
		}

		/// <summary>The text of the report preview that is open, which is then closed.</summary>
		public static string TakePreview(BaseForm form)
		{
			System.Windows.Forms.Form preview = System.Linq.Enumerable.LastOrDefault(System.Linq.Enumerable.Cast<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms),
				f => f.Controls.Count == 1 && f.Controls[0] is System.Windows.Forms.TextBox);
			Xunit.Assert.True(preview != null, form.StatusStripText);
			string text = preview.Controls[0].Text;
			preview.Close();
			return text;
		}
	}
}
