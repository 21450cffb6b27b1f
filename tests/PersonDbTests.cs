/*
 * Calls person.DB's LookUp, GetDs and ExeSql directly against the sample database. It checks the
 * values, the column types, and that a failing statement throws SqlException.
 */
using System.Data.SqlClient;
using Xunit;

namespace Tests
{
	/// <summary>person.DB's jobs through the SQL Server stand-in and the sample database.</summary>
	public class PersonDbTests
	{
		private readonly person.DB db = new person.DB();

		[Fact]
		public void LookUpReadsTheFirstRowOrNothing()
		{
			Assert.Equal("计算机", db.LookUp("SELECT CName FROM Class WHERE CID=1", "CName"));
			// When no row matches, LookUp returns an empty string.
			Assert.Equal("", db.LookUp("SELECT CName FROM Class WHERE CID=-1", "CName"));
		}

		[Fact]
		public void GetDsReturnsTheRowsWithTheirTypes()
		{
			// PFPrice is computed as full price plus postage, and for the first row it sums to
			// 50.00 as a decimal.
			var table = db.GetDs("SELECT PID,PName,PFPrice=PYourfullprice+PPostage FROM ProductWithPic WHERE CID=4 ORDER BY PID").Tables[0];
			Assert.Equal(4, table.Rows.Count);
			Assert.Equal(50.00m, table.Rows[0]["PFPrice"]);
			Assert.IsType<int>(table.Rows[0]["PID"]);
		}

		[Fact]
		public void ExeSqlChangesARow()
		{
			db.ExeSql("UPDATE Announce SET AContent='changed by a test' WHERE AID=1");
			Assert.Equal("changed by a test", db.LookUp("SELECT AContent FROM Announce WHERE AID=1", "AContent"));
			// Puts the announcement text back, since the home page test expects it.
			db.ExeSql("UPDATE Announce SET AContent='本店新书上架，全场图书八五折起！' WHERE AID=1");
		}

		[Fact]
		public void ABadStatementThrowsSqlExceptionAndGivesItsConnectionBack()
		{
			// App.config allows one pooled connection: one still held makes the next call time out
			Assert.Throws<SqlException>(() => db.ExeSql("UPDATE NoSuchTable SET x=1"));
			Assert.Throws<SqlException>(() => db.LookUp("SELECT x FROM NoSuchTable", "x"));
			Assert.Throws<SqlException>(() => db.GetDs("SELECT x FROM NoSuchTable"));
			// This call succeeds only if each of the three failing calls released its connection.
			Assert.Equal("计算机", db.LookUp("SELECT CName FROM Class WHERE CID=1", "CName"));
		}
	}
}
