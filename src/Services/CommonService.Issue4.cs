using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo
{
	public partial class CommonService
	{
		public CommunicationManagerDR GetCommunicationManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "CommunicationManager", "SELECT * FROM CommunicationManager");
			return new CommunicationManagerDR(dataSet);
		}

		public DataSet GetCommunicationTypeDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "CommunicationType", "SELECT * FROM CommunicationType WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["CommunicationType"].Rows.Count == 0)
				throw new Exception("Communication type " + oid + " no longer exists");
			return dataSet;
		}

		/// <summary>The Communication table with the communication of that Oid, and its CommunicationAttachment rows.</summary>
		public DataSet GetCommunicationDataSet(bool forUpdate, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "Communication", "SELECT * FROM Communication WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["Communication"].Rows.Count == 0)
				throw new Exception("Communication " + oid + " no longer exists");
			dataAccess.FillTable(dataSet, "CommunicationAttachment", "SELECT * FROM CommunicationAttachment WHERE Communication = @Oid", "@Oid", oid);
			return dataSet;
		}

		/// <summary>Saves the communication (a new one gets its Oid) with its attachments, and returns it read back.</summary>
		public DataSet SetCommunicationDataSet(DataSet dataSet)
		{
			CommunicationDR communicationDR = new CommunicationDR(dataSet);
			dataAccess.BeginTransaction();
			try
			{
				Dictionary<int, int> newOids = dataAccess.SaveTable(dataSet.Tables["Communication"], "Communication");
				if (dataSet.Tables.Contains("CommunicationAttachment"))
				{
					DataAccess.CarryNewOids(dataSet.Tables["CommunicationAttachment"], "Communication", newOids);
					dataAccess.SaveTable(dataSet.Tables["CommunicationAttachment"], "CommunicationAttachment");
				}
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return GetCommunicationDataSet(false, communicationDR.Oid);
		}

		/// <summary>
		/// Makes and saves a communication from the staff member with those files attached, of that
		/// type (0: the outbound type of the settings), and returns its Oid.
		/// </summary>
		public int MakeCommunicationWithAttachments(int staffOid, string description, string bodyNotes, List<string> attachments,
			int entityOid, int accountOid, int communicationTypeOid, bool transported)
		{
			if (communicationTypeOid == 0)
				communicationTypeOid = GetCommunicationManagerDR().OutboundCommunicationType;
			dataAccess.BeginTransaction();
			try
			{
				int oid = Convert.ToInt32(dataAccess.ExecuteScalar("INSERT INTO Communication (CommunicationType, Staff, EnteredByStaff, EnteredDateTime, "
					+ "Entity, Description, BodyNotes, Transported, Active) VALUES (@Type, @Staff, @Staff, @Now, @Entity, @Description, @Body, @Transported, 1); "
					+ "SELECT SCOPE_IDENTITY()", "@Type", communicationTypeOid, "@Staff", staffOid, "@Now", DateTime.Now,
					"@Entity", entityOid == 0 ? null : (object)entityOid, "@Description", description, "@Body", bodyNotes, "@Transported", transported));
				if (accountOid != 0)
					dataAccess.ExecuteNonQuery("UPDATE Communication SET Account = @Account WHERE Oid = @Oid", "@Account", accountOid, "@Oid", oid);
				foreach (string attachment in attachments)
					dataAccess.ExecuteNonQuery("INSERT INTO CommunicationAttachment (Communication, PathFilename) VALUES (@Oid, @Path)", "@Oid", oid, "@Path", attachment);
				dataAccess.Commit();
				return oid;
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}
	}
}
