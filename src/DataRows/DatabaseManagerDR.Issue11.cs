using System;

namespace Veldazo
{
	public partial class DatabaseManagerDR
	{
		public string BackUpPathAndFilename { get { return GetString("BackUpPathAndFilename"); } }
		public DateTime LastBackupDatetime { get { return GetDateTime("LastBackupDatetime"); } }
	}
}
