/*
 * Runs T-SQL through DataAccess and the SQL Server layer it wraps, on a SQLite file built in a
 * fresh temporary folder, and checks either the value that comes back or the SQLite text that
 * TSqlTranslator makes from it. xUnit builds a new instance of the class for each test, so every
 * test gets its own folder and database, created from the Schema and Seed scripts by the
 * constructor and removed by Dispose. The tests cover result values and column types,
 * multi-statement batches, joined UPDATE and DELETE, saving DataTables with new keys, nested
 * transactions and BACKUP DATABASE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using SqlServer;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>
	/// The T-SQL the program sends (snippets from its sources), run through DataAccess and the SQL Server
	/// stand-in on a small SQLite database made for each test.
	/// </summary>
	public class TSqlTranslationTests : IDisposable
	{
		/// <summary>
		/// Truck declares its key with IDENTITY(1,1) while Branch and TruckLine use INTEGER PRIMARY
		/// KEY, so both kinds of key declaration have to make it through to SQLite.
		/// </summary>
		private const string Schema = @"CREATE TABLE Branch (Oid INTEGER PRIMARY KEY, Code VARCHAR(20), Description NVARCHAR(MAX));
CREATE TABLE Truck (Oid INT IDENTITY(1,1) PRIMARY KEY, Code VARCHAR(20) NOT NULL, RegistrationNo VARCHAR(20), MakeModelDescription VARCHAR(50),
	VinOrSerialNo VARCHAR(50), Location VARCHAR(50), MastMake VARCHAR(50), InOut INT, Active BIT NOT NULL DEFAULT 1, Price DECIMAL(18,4),
	NextWofCofDate DATETIME, Branch INT)
CREATE TABLE TruckLine (Oid INTEGER PRIMARY KEY, Truck INT, Quantity DECIMAL(18,4), Description VARCHAR(50))";
		/// <summary>
		/// The truck rows leave out Oid, so T1 gets 1 and T2 gets 2. T2 has a NULL Location, InOut
		/// and NextWofCofDate and Active 0, while T1 takes the default Active of 1; most of the
		/// expected values below rest on these rows.
		/// </summary>
		private const string Seed = @"INSERT INTO Branch (Oid, Code, Description) VALUES (1, 'HO', N'Head Office');
INSERT INTO Truck (Code, RegistrationNo, MakeModelDescription, VinOrSerialNo, Location, MastMake, InOut, Price, NextWofCofDate, Branch)
	VALUES ('T1', 'ABC123', 'HINO 500', 'V1', 'YARD', 'M1', 1, 2.5, '2024-01-31', 1)
INSERT INTO Truck (Code, RegistrationNo, MakeModelDescription, VinOrSerialNo, Location, MastMake, Active, Price, Branch)
	VALUES ('T2', 'XYZ9', 'ISUZU', 'V2', NULL, 'M2', 0, 2, 1)";
		/// <summary>
		/// The random suffix keeps each test's folder, and so its database file, apart from every
		/// other test.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "tsql-tests-" + Guid.NewGuid().ToString("N"));
		private readonly DataAccess data;

		/// <summary>
		/// The script files are written before OpenDatabase is called, because it is given their
		/// paths to build test.db.
		/// </summary>
		public TSqlTranslationTests()
		{
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "schema.sql"), Schema);
			File.WriteAllText(Path.Combine(folder, "seed.sql"), Seed);
			data = DataAccess.OpenDatabase(Path.Combine(folder, "test.db"), Path.Combine(folder, "schema.sql"), Path.Combine(folder, "seed.sql"));
		}

		/// <summary>
		/// The connection is closed first so the database file is not held open when the folder and
		/// everything in it is deleted.
		/// </summary>
		public void Dispose()
		{
			data.Connection.Close();
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Takes the scalar as whatever numeric type comes back and converts it to int so the tests
		/// can compare it with plain int literals.
		/// </summary>
		private int Count(string sql, params object[] nameValuePairs)
		{
			return Convert.ToInt32(data.ExecuteScalar(sql, nameValuePairs));
		}

		/// <summary>
		/// Worked cases: LEN ignores trailing spaces (2) and CHARINDEX gives 3, so 5; DATEDIFF
		/// counts boundaries crossed, so one day gives 10 plus one year, 11; 2 June 2024 is a
		/// Sunday, so DATEPART dw is 1, plus quarter 2 and week 1, 121; 202400 + 6 + 2 gives
		/// 202408; CAST to int truncates 2.6 to 2 and 2.456 rounds to 2.46; DATEADD on 29 February
		/// clamps to the 28th; SUM(Price)/4 on T2 is 0.5, not integer division.
		/// </summary>
		[Theory]
		[InlineData("SELECT TOP 1 Code FROM [dbo].[Truck] ORDER BY Code DESC", "T2")]
		[InlineData("SELECT TOP (1) Code FROM .[dbo].[Truck] WHERE ISNULL(Truck.InOut,0) = 0", "T2")]
		[InlineData("SELECT (SELECT TOP 1 Code FROM Truck ORDER BY Oid DESC) + '/' + Branch.Code FROM Branch", "T2/HO")]
		[InlineData("SELECT COUNT(*) FROM Truck WHERE NextWofCofDate = '2024-01-31'", "1")]
		[InlineData("SELECT Code + '-' + RegistrationNo FROM Truck WHERE Oid = 1", "T1-ABC123")]
		[InlineData("SELECT E.Code +E.RegistrationNo FROM Truck E WHERE E.Oid = 2", "T2XYZ9")]
		[InlineData("SELECT Location + 'x' FROM Truck WHERE Oid = 2", "")]
		[InlineData("SELECT Price + 1 FROM Truck WHERE Oid = 1", "3.5")]
		[InlineData("SELECT SUM(Price) / 4 FROM Truck WHERE Oid = 2", "0.5")]
		[InlineData("SELECT WarningLevel = CASE WHEN InOut > 50 THEN 3 ELSE 0 END FROM Truck WHERE Oid = 1", "0")]
		[InlineData("SELECT LEN('ab  ') + CHARINDEX('-', 'AB-C')", "5")]
		[InlineData("SELECT UPPER(LEFT('abc', 2)) + RIGHT('xyz', 1) + SUBSTRING('hello', 2, 3)", "ABzell")]
		[InlineData("SELECT DATEADD(Year,-1,'2024-02-29')", "2023-02-28 00:00:00")]
		[InlineData("SELECT DATEADD(Month, DATEDIFF(Month, 0, '2024-05-17 10:00:00'),0)", "2024-05-01 00:00:00")]
		[InlineData("SELECT DATEDIFF(dd, '2024-01-01 23:00:00', '2024-01-02 01:00:00') * 10 + DATEDIFF(yy, '2023-12-31', '2024-01-01')", "11")]
		[InlineData("SELECT DATEPART(dw, '2024-06-02') * 100 + DATEPART(quarter, '2024-06-02') * 10 + DATEPART(wk, '2024-01-06')", "121")]
		[InlineData("SELECT YEAR('2024-06-02') * 100 + MONTH('2024-06-02') + DAY('2024-06-02')", "202408")]
		[InlineData("SELECT CONVERT(varchar(10), CAST('2024-06-02 10:11:12' AS datetime), 103)", "02/06/2024")]
		[InlineData("SELECT CAST(2.6 AS int) + CONVERT(decimal(18,2), 2.456)", "4.46")]
		[InlineData("SELECT FORMAT(1234.5, 'N2') + ' ' + FORMAT(CAST('2024-06-02' AS date), 'dd MMM yyyy')", "1,234.50 02 Jun 2024")]
		[InlineData("SELECT IIF(ISNUMERIC('12.5') = 1, 'y', 'n') + COALESCE(NULL, 'z')", "yz")]
		[InlineData("EXEC sp_executesql N'SELECT COUNT(Oid) FROM Truck WHERE Oid = @Oid AND Code LIKE @Code', N'@Oid int, @Code nvarchar(10)', @Oid = 2, @Code = N'T%'", "1")]
		[InlineData("EXEC sp_executesql N'Select Code from .[dbo].[Truck] T\r\n WHERE T.Oid=@Oid',N'@Oid int',1", "T1")]
		[InlineData("exec sp_executesql N'SET CONCAT_NULL_YIELDS_NULL OFF;\r\n SELECT DISTINCT TOP 5 Code + '' '' + Location FROM Truck WHERE Oid = @Oid\r\n ORDER BY 1 DESC ',\r\n N'@Oid int',\r\n @Oid = 2", "T2 ")]
		[InlineData("Declare @Closing  DateTime\r\nSET @Closing = '2024-01-31 00:00:00'\r\nSELECT COUNT(*) FROM Truck WHERE NextWofCofDate BETWEEN @Closing AND @Closing", "1")]
		public void RunsTheProgramsTSql(string tsql, string expected)
		{
			// Called without parameters, so sp_executesql, DECLARE and SET have to be handled
			// inside the SQL text itself.
			object value = data.ExecuteScalar(tsql);
			// Dates are formatted with a fixed pattern and other values with the invariant
			// culture, so the expected strings do not depend on the machine's settings. A NULL
			// result, such as T2's NULL Location plus 'x', compares as an empty string.
			Assert.Equal(expected, value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value, CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// These check the translated text exactly. Brackets become double quotes, dbo is dropped,
		/// TOP becomes LIMIT, session SETs disappear, statements in a batch are joined with
		/// semicolons and T-SQL column types are rewritten.
		/// </summary>
		[Theory]
		[InlineData("SELECT TOP 5 [Code] FROM [dbo].[Truck] ORDER BY Code", "SELECT \"Code\" FROM \"Truck\" ORDER BY Code LIMIT 5")]
		[InlineData("SET NOCOUNT ON; SET DATEFORMAT dmy; SELECT ISNULL(InOut, 0) FROM Truck", "SELECT IFNULL(InOut, 0) FROM Truck")]
		[InlineData("BEGIN TRAN\r\nDELETE Truck WHERE Oid = 1\r\nCOMMIT TRAN", "BEGIN;\r\nDELETE FROM Truck WHERE Oid = 1;\r\nCOMMIT")]
		[InlineData("BACKUP DATABASE [x] TO DISK = N'c:\\b.bak' WITH INIT", "VACUUM INTO 'c:\\b.bak'")]
		[InlineData("CREATE TABLE T (Oid INT IDENTITY(1,1) NOT NULL, Amount MONEY, Notes NVARCHAR(MAX), CONSTRAINT PK_T PRIMARY KEY CLUSTERED (Oid))",
			"CREATE TABLE T(Oid INTEGER NOT NULL PRIMARY KEY, Amount MONEY REAL, Notes NVARCHAR COLLATE NOCASE)")]
		public void TranslatesStatementsToSqlite(string tsql, string sqlite)
		{
			Assert.Equal(sqlite, TSqlTranslator.Translate(tsql));
		}

		[Fact]
		public void TruckBrowseKeywordsTreatANullColumnAsEmptyOnlyWithConcatNullYieldsNullOff()
		{
			// T2 is the only truck whose fields contain ISUZU, but its Location is NULL, so the
			// joined keyword text only exists when NULL is treated as an empty string.
			string select = "SELECT  Truck.*,  CASE WHEN Truck.InOut = 1 THEN 'Out' ELSE 'In' END As InOutDescription, Branch.Code As BranchCode FROM Truck "
				+ "	LEFT OUTER JOIN Branch on Branch.Oid = Truck.Branch  WHERE Truck.Oid is not null  \r\nAND Truck.Code + ' ' \r\n+ Truck.RegistrationNo + ' ' \r\n"
				+ "+ Truck.MakeModelDescription + ' ' \r\n+ Truck.VinOrSerialNo + ' ' \r\n+ Truck.Location + ' '\r\n+ Truck.MastMake\r\nlike '%ISUZU%'  ORDER BY Truck.Code ";
			// With CONCAT_NULL_YIELDS_NULL OFF the NULL Location is joined as empty, so T2
			// matches. Its NULL InOut falls to the ELSE branch, which gives In.
			DataTable trucks = data.GetDataSet("SET CONCAT_NULL_YIELDS_NULL OFF ; " + select).Tables[0];
			Assert.Equal("T2", trucks.Rows.Cast<DataRow>().Single()["Code"]);
			Assert.Equal("In", trucks.Rows[0]["InOutDescription"]);
			Assert.Equal("HO", trucks.Rows[0]["BranchCode"]);
			// Without the SET, joining NULL makes the whole expression NULL, LIKE is never true
			// and no row comes back.
			Assert.Empty(data.GetDataTable(select).Rows);
		}

		[Fact]
		public void ResultColumnsHaveTheTypesSqlServerGives()
		{
			// Total sums T2's Price of 2 and Trucks counts the two seeded rows. The literal and
			// the aggregate columns have no declared column type to read.
			DataTable table = data.GetDataTable("SELECT Oid, Code, Active, InOut, Price, NextWofCofDate, (SELECT SUM(Price) FROM Truck WHERE Oid = 2) AS Total, "
				+ "(SELECT COUNT(*) FROM Truck) AS Trucks, '' AS Blank, MAX(NextWofCofDate) AS Latest FROM Truck WHERE Oid = 1");
			// Each column has to come back as the .NET type SQL Server would give, for example BIT
			// as bool, DECIMAL as decimal and COUNT as int rather than the 64-bit integers SQLite
			// holds.
			Assert.Equal(new[] { typeof(int), typeof(string), typeof(bool), typeof(int), typeof(decimal), typeof(DateTime), typeof(decimal), typeof(int), typeof(string), typeof(DateTime) },
				table.Columns.Cast<DataColumn>().Select(x => x.DataType));
			Assert.Equal(new object[] { 1, "T1", true, 1, 2.5m, new DateTime(2024, 1, 31), 2m, 2, "", new DateTime(2024, 1, 31) }, table.Rows[0].ItemArray);
		}

		[Fact]
		public void ABatchRunsInOrderAndGivesOneTablePerSelect()
		{
			// The UPDATE returns no rows, so only the two SELECTs add tables, named Table and
			// Table1. The first SELECT already sees SHED because the statements run in order.
			DataSet dataSet = data.GetDataSet("UPDATE Truck SET Location = 'SHED' WHERE Oid = 2\r\nSELECT Location FROM Truck WHERE Oid = 2; SELECT COUNT(*) FROM Truck");
			Assert.Equal(new[] { "Table", "Table1" }, dataSet.Tables.Cast<DataTable>().Select(x => x.TableName));
			Assert.Equal("SHED", dataSet.Tables[0].Rows[0][0]);
			Assert.Equal(2, dataSet.Tables[1].Rows[0][0]);
		}

		[Fact]
		public void UpdateAndDeleteWithAJoinChangeOnlyTheJoinedRows()
		{
			// Only T1 matches the WHERE, so one row takes the joined Branch's Description.
			Assert.Equal(1, data.ExecuteNonQuery("UPDATE T SET T.Location = B.Description FROM Truck T INNER JOIN Branch B ON B.Oid = T.Branch WHERE T.Code = 'T1'"));
			Assert.Equal("Head Office", data.ExecuteScalar("SELECT Location FROM Truck WHERE Oid = 1"));
			// T1 has InOut 1 and T2 has NULL, so only T1 is deleted and T2 is left as the only
			// truck.
			Assert.Equal(1, data.ExecuteNonQuery("DELETE T FROM Truck T INNER JOIN Branch B ON B.Oid = T.Branch WHERE T.InOut = 1"));
			Assert.Equal("T2", data.ExecuteScalar("SELECT Code FROM Truck"));
		}

		[Fact]
		public void SaveTableGivesNewOidsThatCarryIntoChildRows()
		{
			DataSet dataSet = new DataSet();
			// Filling a real Truck row gives the table its schema and one row to change, while Oid
			// = 0 gives TruckLine its columns and no rows.
			data.FillTable(dataSet, "Truck", "SELECT * FROM Truck WHERE Oid = @Oid", "@Oid", 1);
			data.FillTable(dataSet, "TruckLine", "SELECT *, '' AS Display FROM TruckLine WHERE Oid = 0");
			DataTable trucks = dataSet.Tables["Truck"], lines = dataSet.Tables["TruckLine"];
			trucks.Rows[0]["Location"] = "GONE";
			// The values follow Truck's column order. The -1 Oid is a placeholder key that
			// SaveTable replaces.
			DataRow truck = trucks.Rows.Add(-1, "T3", null, null, null, null, null, null, true, 1.25m, new DateTime(2025, 3, 4, 5, 6, 7), 1);
			// The line points at the truck through the same -1 placeholder. Its Display value
			// belongs to the computed column that is not in the TruckLine table.
			DataRow line = lines.Rows.Add(-5, -1, 3m, "Tyres", "not a database column");

			// SaveTable returns a map from each placeholder Oid to the key the database gave it.
			// Here -1 becomes 3, the next identity after the two seeded trucks.
			Dictionary<int, int> newOids = data.SaveTable(trucks, "Truck");
			// Has to run before the lines are saved so their Truck column holds 3 instead of -1.
			DataAccess.CarryNewOids(lines, "Truck", newOids);
			data.SaveTable(lines, "TruckLine");

			Assert.Equal(3, newOids[-1]);
			Assert.Equal(3, truck["Oid"]);
			Assert.Equal(DataRowState.Unchanged, truck.RowState);
			Assert.Equal(3, data.ExecuteScalar("SELECT Truck FROM TruckLine WHERE Oid = @Oid", "@Oid", line["Oid"]));
			Assert.Equal("GONE", data.ExecuteScalar("SELECT Location FROM Truck WHERE Oid = 1"));
			// The saved values are looked up through parameters, so the DateTime with its time of
			// day, the bool and the decimal each have to round-trip as stored.
			Assert.Equal(1, Count("SELECT COUNT(*) FROM Truck WHERE NextWofCofDate = @Date AND Active = @Active AND Price = @Price",
				"@Date", new DateTime(2025, 3, 4, 5, 6, 7), "@Active", true, "@Price", 1.25m));
			// A deleted row that is then saved removes the truck with Oid 1 from the database.
			trucks.Rows[0].Delete();
			data.SaveTable(trucks, "Truck");
			Assert.Equal(0, Count("SELECT COUNT(*) FROM Truck WHERE Oid = 1"));
		}

		[Fact]
		public void ARollbackInsideNestedTransactionsUndoesThemAll()
		{
			data.BeginTransaction();
			data.BeginTransaction();
			data.ExecuteNonQuery("INSERT INTO Branch (Code) VALUES (@Code)", "@Code", "B2");
			// Committing the inner level does not end the transaction. The new branch is visible
			// on the same connection but still depends on the outer level.
			data.Commit();
			Assert.Equal(2, Count("SELECT COUNT(*) FROM Branch"));
			// A rollback at any depth undoes the whole nested transaction, including the insert
			// whose inner level was committed. The last Commit is expected to run without an
			// exception after that.
			data.Rollback();
			data.Commit();
			Assert.Equal(1, Count("SELECT COUNT(*) FROM Branch"));
		}

		[Fact]
		public void BackupDatabaseCopiesTheDatabaseToTheGivenFile()
		{
			string backup = Path.Combine(folder, "copy of test.bak");
			// A file is already there, so WITH INIT has to overwrite it rather than fail or
			// append.
			File.WriteAllText(backup, "an older backup");
			// Apostrophes in the temporary path are doubled so the file name stays one T-SQL
			// string literal.
			data.ExecuteNonQuery("BACKUP DATABASE [Enterprise] TO DISK = N'" + backup.Replace("'", "''") + "' WITH INIT");
			DataAccess copy = new DataAccess(new SqlServerConnection("Data Source=" + backup));
			Assert.Equal("T2", copy.ExecuteScalar("SELECT Code FROM Truck WHERE Oid = 2"));
			// The copy is a full database that can be opened and queried on its own, while the
			// open connection stays on test.db.
			Assert.Equal(backup, copy.DatabasePath);
			copy.Connection.Close();
			Assert.Equal(Path.Combine(folder, "test.db"), data.DatabasePath);
		}
	}
}
