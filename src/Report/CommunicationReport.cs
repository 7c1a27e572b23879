/*
 * Prints one communication: reads its row with the type, entity, account and staff descriptions
 * joined in, then lays out a caption beside each field down the detail band and the body notes
 * beneath them, under a page header carrying the database manager's name.
 */
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>One communication as a printed page: its type, date, recipient, description and body.</summary>
	public class CommunicationReport : XtraReport
	{
		public void Init(int communicationOid)
		{
			DataTable table = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
				"SELECT C.Oid, C.EnteredDateTime, C.Description, C.BodyNotes, C.EmailAddress, CT.Description AS CommunicationTypeDescription, "
				+ "E.Description AS EntityDescription, A.Code AS AccountCode, S.Description AS EnteredByStaffDescription FROM Communication C "
				+ "LEFT OUTER JOIN CommunicationType CT ON CT.Oid = C.CommunicationType LEFT OUTER JOIN Entity E ON E.Oid = C.Entity "
				+ "LEFT OUTER JOIN Account A ON A.Oid = C.Account LEFT OUTER JOIN Staff S ON S.Oid = C.EnteredByStaff WHERE C.Oid = @Oid", "@Oid", communicationOid);
			DataSource = table;
			PageHeaderBand pageHeader = new PageHeaderBand();
			pageHeader.Controls.Add(ReportLabel.New(ClientApplicationManager.Instance.DatabaseManagerDR.Name, null, 0, 0, 650));
			DetailBand detail = new DetailBand();
			string[] captions = { "Communication", "Type", "Date", "To", "Account", "Email", "Entered by", "Subject" };
			string[] fields = { "Oid", "CommunicationTypeDescription", "EnteredDateTime", "EntityDescription", "AccountCode", "EmailAddress", "EnteredByStaffDescription", "Description" };
			// Captions and fields pair by index and the loop runs over fields, so both arrays must
			// keep the same length and order; each pair sits 20 units below the one before.
			for (int i = 0; i < fields.Length; i++)
			{
				detail.Controls.Add(ReportLabel.New(captions[i], null, 0, i * 20, 120));
				detail.Controls.Add(ReportLabel.New(null, fields[i], 130, i * 20, 520));
			}
			// With eight pairs the last sits at top 140, so the body starts at 180, leaving one
			// row's gap.
			detail.Controls.Add(ReportLabel.New(null, "BodyNotes", 0, fields.Length * 20 + 20, 650));
			Bands.AddRange(new Band[] { pageHeader, detail });
			Name = "Communication " + communicationOid;
		}
	}
}
