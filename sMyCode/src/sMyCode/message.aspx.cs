/*
 * Lets a logged-in user leave a message. A session without "UserName" is sent to the login page.
 * On the first visit, name, phone and e-mail are pre-filled from that user's UserInfo row. On OK,
 * the title, e-mail and content are required. If all three are present, a parameterized insert
 * writes one MessageBoard row stamped with the server time, and a script moves the browser to
 * memberCenter.aspx. Reset clears only the title and content boxes.
 */
namespace sMyCode
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using DevCenter;
	using System.Data.SqlClient;
	using ASP;
	/// <summary>
	/// Message 的摘要说明。
	/// </summary>
	public class message : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox txtUserName;
		protected System.Web.UI.WebControls.TextBox txtUserPhone;
		protected System.Web.UI.WebControls.TextBox txtEmail;
		protected System.Web.UI.WebControls.RegularExpressionValidator REVEmail;
		protected System.Web.UI.WebControls.TextBox txtTitle;
		protected System.Web.UI.WebControls.TextBox txtContent;
		protected System.Web.UI.WebControls.Button btnOK;
		protected System.Web.UI.WebControls.Button btnReset;
		protected pageheader_ascx PageHeader1;
		protected pagefooter_ascx PageFooter1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			//判断是否登录
			if(Session["UserName"]==null)
			{
				Response.Redirect("login.aspx?showMS=1");
				Response.End();
			}
			if(!IsPostBack)//第一次访问
			{				
				// Single quotes in the session name are doubled because the value is spliced into
				// the filter as a quoted string literal.
				DataTable dt = MyCode.GetDataTable("*","UserInfo","uName='"+ Session["UserName"].ToString().Replace("'", "''")+"'");
				// When no row matches the user, a script alert sends the browser to the login page
				// and the boxes stay empty.
				if(dt.Rows.Count  <= 0)
					Response.Write("<script language='javascript'>window.alert('链接数据库错误!');window.location='/login.aspx?showMS=1';</script>");
				else
				{
					txtUserName.Text= dt.Rows[0]["uName"].ToString();//User Name
					txtUserPhone.Text= dt.Rows[0]["uPhone"].ToString();//User Phone
					txtEmail .Text= dt.Rows[0]["uEMail"].ToString();//User E-mail
				}

			}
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

		protected void btnOK_Click(object sender, System.EventArgs e)
		{
			string  name,email,phone,title,content;
			//用户名
			name= Session["UserName"].ToString() ;
			//电子邮件
			email= txtEmail.Text.Trim() ;
			//标题
			title = txtTitle.Text.Trim() ;
			//用户电话
			phone= txtUserPhone.Text.Trim() ;
			//短信息内容
			content= txtContent.Text.Trim() ;
			//处理 用户留言 
			if(title.Trim()=="" || email.Trim()==""||content.Trim()=="")
				Response.Write("<script language='javascript'>alert('必填信息未填!');</script>");
			else
			{
				string mySQL="insert MessageBoard(MName,MEmail,MPhone,MTitle,MContent,MTime) values ("
					+"@MName,@MEmail,@MPhone,@MTitle,@MContent,@MTime"
					+")";

				SqlConnection myConnection = new SqlConnection(MyCode.ConnString);
				SqlCommand myCommand = new SqlCommand();
				myCommand.CommandText = mySQL;
				myCommand.Parameters.AddWithValue("@MName", name);
				myCommand.Parameters.AddWithValue("@MEmail", email);
				myCommand.Parameters.AddWithValue("@MPhone", phone);
				myCommand.Parameters.AddWithValue("@MTitle", title);
				myCommand.Parameters.AddWithValue("@MContent", content);
				myCommand.Parameters.AddWithValue("@MTime", DateTime.Now);
				myConnection.Open();
				myCommand.Connection = myConnection;
				// The finally block closes the connection even if the insert throws; the success
				// script is written only after the insert returns.
				try
				{
					myCommand.ExecuteNonQuery();
				}
				finally
				{
					myConnection.Close();
				}
				Response.Write("<script language='javascript'>alert('留言成功!');window.location='memberCenter.aspx';</script>");
			}
		}

		protected void btnReset_Click(object sender, System.EventArgs e)
		{
			// Name, phone and e-mail keep their current values.
			txtTitle.Text="";
			txtContent.Text="";
		}
	}
}
