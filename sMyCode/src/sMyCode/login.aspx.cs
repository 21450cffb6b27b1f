/*
 * Logs a member in with a parameterized query on UserInfo, using the trimmed user name but the
 * password exactly as typed. A wrong pair leaves the user on the page with an error message, and a
 * match redirects to index.aspx. A first visit with showMS=1 asks the user to log in first.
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
	/// 会员登录：用户名和密码与 UserInfo 核对，成功后 Session["UserName"] 为该用户名。
	/// </summary>
	public class login : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox txtUserName;
		protected System.Web.UI.WebControls.TextBox txtPassword;
		protected System.Web.UI.WebControls.Button btnLogin;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected pageheader_ascx PageHeader1;
		protected pagefooter_ascx PageFooter1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		/// <summary>
		/// Private, so it runs only because InitializeComponent adds it to Load during OnInit.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			//从需要登录的页面转来
			if(!IsPostBack && Request.QueryString["showMS"]=="1")
				lblMessage.Text = "请先登录！";
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		protected void btnLogin_Click(object sender, System.EventArgs e)
		{
			SqlConnection myConnection = new SqlConnection(MyCode.ConnString);
			SqlCommand myCommand = new SqlCommand("SELECT uName FROM UserInfo WHERE uName=@uName AND uPwd=@uPwd", myConnection);
			myCommand.Parameters.AddWithValue("@uName", txtUserName.Text.Trim());
			myCommand.Parameters.AddWithValue("@uPwd", txtPassword.Text);
			myConnection.Open();
			// ExecuteScalar gives the first column of the first row, or null when no user has both
			// that name and password.
			object name = myCommand.ExecuteScalar();
			myConnection.Close();
			if(name == null)
				lblMessage.Text = "用户名或密码错误！";
			else
			{
				Session["UserName"] = name.ToString();
				Response.Redirect("index.aspx");
			}
		}
	}
}
