/*
 * Runs SQL against the database named by the ConnString app setting and binds the results to Web
 * list controls and repeaters. Every query goes through Fill, which gives each command a new
 * connection, so no connection is shared between calls.
 */
namespace sMyCode
{
	using System.Configuration;
	using System.Data;
	using System.Data.SqlClient;
	using System.Web.UI.WebControls;

	/// <summary>
	/// The pages' shared data helpers.
	/// </summary>
	public class MyCode
	{
		//SQL Server 连接字符串
		public static string ConnString = ConfigurationManager.AppSettings["ConnString"];

		//绑定下拉列表，第一项为所有类别
		public static void CDataBind(string sql, ListControl list, string valueField, string textField)
		{
			list.DataSource = Fill(new SqlCommand(sql));
			list.DataValueField = valueField;
			list.DataTextField = textField;
			list.DataBind();
			// Inserted after DataBind, because binding replaces the items; its value "0" is what
			// the pages' search buttons send when no category is chosen.
			list.Items.Insert(0, new ListItem("所有类别", "0"));
		}

		public static void CDataBind(string sql, Repeater repeater)
		{
			repeater.DataSource = Fill(new SqlCommand(sql));
			repeater.DataBind();
		}

		//取类别的路径
		public static string CGetFather(string cid)
		{
			SqlCommand myCommand = new SqlCommand("SELECT CPath FROM Class WHERE CID=@CID");
			myCommand.Parameters.AddWithValue("@CID", cid);
			DataTable dt = Fill(myCommand);
			// An unknown cid yields an empty path instead of an exception.
			return dt.Rows.Count == 0 ? "" : dt.Rows[0]["CPath"].ToString();
		}

		public static DataTable GetDataTable(string fields, string table, string where)
		{
			return Fill(new SqlCommand("SELECT " + fields + " FROM " + table + (where == "" ? "" : " WHERE " + where)));
		}

		private static DataTable Fill(SqlCommand myCommand)
		{
			DataTable dt = new DataTable();
			using (myCommand.Connection = new SqlConnection(ConnString))
			{
				new SqlDataAdapter(myCommand).Fill(dt);
			}
			return dt;
		}
	}
}
