/*
 * Adds one copy of a book to the signed-in user's basket at its current computed price, then sends
 * the user to myBasket.aspx.
 */
namespace sMyCode
{
	using System;
	using System.Data.SqlClient;
	using System.Web;

	/// <summary>
	/// 购买：把图书以现价放入登录用户的购物车，然后转到购物车。
	/// </summary>
	public class makeOrder : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			//判断是否登录
			if(Session["UserName"]==null)
			{
				Response.Redirect("login.aspx?showMS=1");
				Response.End();
			}
			// The INSERT copies from a SELECT, so an id matching no PID inserts nothing and the
			// redirect still happens. The amount is price times discount plus postage, e.g. 40 ×
			// 0.8 + 5 = 37; quantity is fixed at 1, so buying a book twice adds two rows.
			string mySQL = "insert Basket(uName,PID,isN,isMoney,isDate) "
				+ "select @uName,PID,1,(PYourfullprice*PDiscount)+PPostage,@isDate FROM ProductWithPic WHERE PID=@PID";
			SqlConnection myConnection = person.DB.createConn();
			SqlCommand myCommand = new SqlCommand(mySQL, myConnection);
			myCommand.Parameters.AddWithValue("@uName", Session["UserName"].ToString());
			myCommand.Parameters.AddWithValue("@isDate", DateTime.Now);
			// A missing id query value is passed as an empty string rather than null.
			myCommand.Parameters.AddWithValue("@PID", Request.QueryString["id"] ?? "");
			myConnection.Open();
			myCommand.ExecuteNonQuery();
			myConnection.Close();
			Response.Redirect("myBasket.aspx");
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
	}
}
