/*
 * Lets a signed-in user view and save their own UserInfo row. Page_Load sends visitors with no
 * session user name to the login page and fills the boxes on the first request only. Button1_Click
 * writes the boxes back to the row keyed by the session name.
 */
namespace sMyCode
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ASP;

	/// <summary>
	/// 修改个人资料：显示并保存登录用户在 UserInfo 中的资料。
	/// </summary>
	public class Reg : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
	{
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected pageheader_ascx PageHeader1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtUserName;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox txtPsw;
		protected System.Web.UI.WebControls.TextBox txtOld;
		protected System.Web.UI.WebControls.TextBox txtZh;
		protected System.Web.UI.WebControls.TextBox txtNode;
		protected System.Web.UI.WebControls.Button Button1;
		protected pagefooter_ascx PageFooter1;
		protected System.Web.UI.HtmlControls.HtmlForm form1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			//判断是否登录
			if(Session["UserName"]==null)
			{
				// Redirect ends the request, so neither the form fill nor Button1_Click runs
				// without a session user name, and later code can rely on Session["UserName"]
				// being set.
				Response.Redirect("login.aspx?showMS=1");
				Response.End();
			}
			// Filling only on the first request stops a postback from overwriting what the user
			// typed before Button1_Click reads the boxes.
			if(!IsPostBack)//第一次访问
			{
				Label1.Text = "修改个人资料";
				SqlDataAdapter myAdapter = new SqlDataAdapter("SELECT * FROM UserInfo WHERE uName=@uName", person.DB.createConn());
				myAdapter.SelectCommand.Parameters.AddWithValue("@uName", Session["UserName"].ToString());
				DataTable dt = new DataTable();
				myAdapter.Fill(dt);
				if(dt.Rows.Count > 0)
				{
					txtUserName.Text = dt.Rows[0]["uName"].ToString();//登录ID
					TextBox1.Text = dt.Rows[0]["uTrueName"].ToString();//用户名称
					txtOld.Text = dt.Rows[0]["uAge"].ToString();//年龄
					txtZh.Text = dt.Rows[0]["uPhone"].ToString();//联系方式
					txtNode.Text = dt.Rows[0]["uNote"].ToString();//备注
				}
			}
		}

		protected void Button1_Click(object sender, System.EventArgs e)
		{
			int age;
			// Age must parse as a whole number after trimming: "25" becomes 25, while "25.5" or an
			// empty box shows the message and nothing is saved.
			if(!int.TryParse(txtOld.Text.Trim(), out age))
			{
				Label1.Text = "年龄必须是整数！";
				return;
			}
			//密码为空则不修改
			string mySQL = "UPDATE UserInfo SET uTrueName=@uTrueName,uAge=@uAge,uPhone=@uPhone,uNote=@uNote"
				+ (txtPsw.Text == "" ? "" : ",uPwd=@uPwd") + " WHERE uName=@uName";
			SqlConnection myConnection = person.DB.createConn();
			SqlCommand myCommand = new SqlCommand(mySQL, myConnection);
			myCommand.Parameters.AddWithValue("@uTrueName", TextBox1.Text.Trim());
			myCommand.Parameters.AddWithValue("@uAge", age);
			myCommand.Parameters.AddWithValue("@uPhone", txtZh.Text.Trim());
			myCommand.Parameters.AddWithValue("@uNote", txtNode.Text.Trim());
			// @uPwd is always added, but the statement names it only when the password box is
			// non-empty, so an empty box leaves the stored password unchanged; the password,
			// unlike the other fields, is taken untrimmed.
			myCommand.Parameters.AddWithValue("@uPwd", txtPsw.Text);
			// The row is chosen by the session name, not by txtUserName, so changing the shown
			// login ID does not change which row is updated.
			myCommand.Parameters.AddWithValue("@uName", Session["UserName"].ToString());
			myConnection.Open();
			myCommand.ExecuteNonQuery();
			myConnection.Close();
			Label1.Text = "修改成功！";
		}
	}
}
