/*
 * Shows the signed-in user's basket, meaning the Basket rows with no order number, and turns it
 * into an order. Page_Load applies any ?did= cancel link, then on the first request fills the
 * payment list and binds the grid through SqlPager1. btnOK_Click checks the form, inserts an
 * Orders row with the basket total, stamps the basket rows with the new order number and rebinds,
 * so they leave the basket.
 */
namespace sMyCode
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using DevCenter;
	using ASP;

	/// <summary>
	/// 购物车：列出登录用户尚未下单的图书，取消购买，填写订单。
	/// </summary>
	public class myFav : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
	{
		protected pageheader_ascx PageHeader1;
		protected System.Web.UI.WebControls.DataGrid FavDataGrid;
		protected SqlPager SqlPager1;
		protected System.Web.UI.WebControls.Label lblTotalPric;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox txtEmail;
		protected System.Web.UI.WebControls.RegularExpressionValidator REVEmail;
		protected System.Web.UI.WebControls.TextBox txtPhone;
		protected System.Web.UI.WebControls.DropDownList dplBm;
		protected System.Web.UI.WebControls.TextBox txtCheck;
		protected System.Web.UI.WebControls.LinkButton newCode;
		protected System.Web.UI.WebControls.Button btnOK;
		protected System.Web.UI.WebControls.Button btnClear;
		protected pagefooter_ascx PageFooter1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			//判断是否登录
			if(Session["UserName"]==null)
			{
				// Redirect ends the request, so every query below can read Session["UserName"].
				Response.Redirect("login.aspx?showMS=1");
				Response.End();
			}
			//取消购买
			if(Request.QueryString["did"]!=null)
				Execute("DELETE FROM Basket WHERE ID=@ID AND uName=@uName AND ONo is null", "@ID", Request.QueryString["did"]);
			// The cancel above runs on every request before binding; its WHERE limits the delete
			// to the user's own rows not yet in an order, so a did for another user's or an
			// ordered row deletes nothing. Payment options are added once and kept by view state.
			if(!IsPostBack)
			{
				dplBm.Items.Add("货到付款");
				dplBm.Items.Add("银行汇款");
				dplBm.Items.Add("邮局汇款");
				dplBm.Items.Add("网上支付");
				BindBasket();
			}
		}

		//购物车中的图书及总金额
		private void BindBasket()
		{
			SqlCommand myCommand = new SqlCommand("SELECT Basket.ID,Basket.isDate,ProductWithPic.PName,Basket.isN,Basket.isMoney,Basket.PID " +
				"FROM Basket,ProductWithPic WHERE Basket.PID=ProductWithPic.PID AND Basket.uName=@uName AND Basket.ONo is null", person.DB.createConn());
			myCommand.Parameters.AddWithValue("@uName", Session["UserName"].ToString());
			SqlPager1.DataSource = myCommand;
			// Paging is keyed on ID and ordered ID desc, so the newest basket rows come first.
			SqlPager1.KeyName ="ID";
			SqlPager1.OrderBy ="ID desc";
			SqlPager1.ShowFields ="*";
			SqlPager1.DataBind();
			FavDataGrid.DataSource = SqlPager1.AdoPager.DataViewPager;
			FavDataGrid.DataKeyField = "ID";
			FavDataGrid.DataBind();
			// {0:f} gives two decimals, so a total of 37 shows as 37.00.
			lblTotalPric.Text = string.Format("{0:f}", Total());
		}

		private decimal Total()
		{
			SqlConnection myConnection = person.DB.createConn();
			SqlCommand myCommand = new SqlCommand("SELECT sum(isMoney) FROM Basket WHERE uName=@uName AND ONo is null", myConnection);
			myCommand.Parameters.AddWithValue("@uName", Session["UserName"].ToString());
			myConnection.Open();
			object total = myCommand.ExecuteScalar();
			myConnection.Close();
			// SUM over no rows yields NULL, read back as DBNull, so an empty basket totals 0.
			return total is DBNull ? 0 : Convert.ToDecimal(total);
		}

		//执行带用户名参数的语句
		private void Execute(string mySQL, string name, object value)
		{
			SqlConnection myConnection = person.DB.createConn();
			SqlCommand myCommand = new SqlCommand(mySQL, myConnection);
			// @uName is always bound from the session, so each statement passed here must use it;
			// the second parameter carries the one other value.
			myCommand.Parameters.AddWithValue("@uName", Session["UserName"].ToString());
			myCommand.Parameters.AddWithValue(name, value);
			myConnection.Open();
			myCommand.ExecuteNonQuery();
			myConnection.Close();
		}

		protected void btnOK_Click(object sender, System.EventArgs e)
		{
			string message;
			HttpCookie code = Request.Cookies["CheckCode"];
			// Checks stop at the first failure: email format, then the three required boxes, then
			// the typed code against the CheckCode cookie.
			if(!Page.IsValid)
				message = "电子邮件格式错误!";
			else if(txtName.Text.Trim()=="" || txtEmail.Text.Trim()=="" || txtPhone.Text.Trim()=="")
				message = "必填信息未填!";
			else if(code==null || txtCheck.Text.Trim()!=code.Value)
				message = "验证码错误!";
			else
			{
				// The order number is the current time to the millisecond as 17 digits, year
				// first.
				string ono = DateTime.Now.ToString("yyyyMMddHHmmssfff");
				SqlConnection myConnection = person.DB.createConn();
				SqlCommand myCommand = new SqlCommand("insert Orders(ONo,uName,OName,OAddress,OEMail,OPhone,OPay,OMoney,OTime) values ("
					+"@ONo,@uName,@OName,@OAddress,@OEMail,@OPhone,@OPay,@OMoney,@OTime)", myConnection);
				myCommand.Parameters.AddWithValue("@ONo", ono);
				myCommand.Parameters.AddWithValue("@uName", Session["UserName"].ToString());
				myCommand.Parameters.AddWithValue("@OName", txtName.Text.Trim());
				myCommand.Parameters.AddWithValue("@OAddress", TextBox1.Text.Trim());
				myCommand.Parameters.AddWithValue("@OEMail", txtEmail.Text.Trim());
				myCommand.Parameters.AddWithValue("@OPhone", txtPhone.Text.Trim());
				myCommand.Parameters.AddWithValue("@OPay", dplBm.SelectedValue);
				// Total() must run before the basket rows get the order number; afterwards the sum
				// would be 0.
				myCommand.Parameters.AddWithValue("@OMoney", Total());
				myCommand.Parameters.AddWithValue("@OTime", DateTime.Now);
				myConnection.Open();
				myCommand.ExecuteNonQuery();
				myConnection.Close();
				//购物车中的图书归入该订单
				Execute("UPDATE Basket SET ONo=@ONo WHERE uName=@uName AND ONo is null", "@ONo", ono);
				message = "订单已提交，订单号：" + ono;
				// With the rows stamped, the rebind shows an empty basket and a 0.00 total.
				BindBasket();
			}
			// The message goes out as a script alert written ahead of the page output.
			Response.Write("<script language='javascript'>alert('" + message + "');</script>");
		}

		protected void btnClear_Click(object sender, System.EventArgs e)
		{
			// Only the text boxes are cleared; the payment choice in dplBm is kept.
			txtName.Text="";
			TextBox1.Text="";
			txtEmail.Text="";
			txtPhone.Text="";
			txtCheck.Text="";
		}

		protected void OrderDataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
	}
}
