/*
 * On the first request, binds the category lists and the ten best sellers. It then builds one
 * product query and gives it to SqlPager, which pages it, and the data list shows the rows of the
 * current page. With ?cid the query is narrowed to that category and the breadcrumb label gets its
 * name. The search button redirects to select.aspx as on the home page.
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
	/// 图书列表：?cid=N 列出该类别及其子类别的图书，没有 cid 时列出全部图书。
	/// </summary>
	public class productsList : System.Web.UI.Page
	{
		protected pageheader_ascx PageHeader1;
		protected System.Web.UI.WebControls.Label lblDaohang;
		protected System.Web.UI.WebControls.DropDownList ddlClass;
		protected System.Web.UI.WebControls.TextBox txtSelect;
		protected System.Web.UI.WebControls.Button btnSelect;
		protected System.Web.UI.WebControls.Repeater CRepeater;
		protected System.Web.UI.WebControls.Repeater HotRepeater;
		protected System.Web.UI.WebControls.DataList PDataList;
		protected SqlPager SqlPager1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected pagefooter_ascx PageFooter1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!this.IsPostBack)
			{
				MyCode.CDataBind("SELECT CID,CName FROM Class",ddlClass,"CID","CName");
				MyCode.CDataBind("SELECT distinct CID,CName FROM Class where CFather=0",CRepeater);
				DataTable hot = new person.DB().GetDs("SELECT PID,PName FROM ProductWithPic ORDER BY PSell desc").Tables[0];
				// Repeatedly removing index 10 drops every row after the tenth best seller.
				while (hot.Rows.Count > 10)
					hot.Rows.RemoveAt(10);
				HotRepeater.DataSource = hot;
				HotRepeater.DataBind();

				SqlCommand myCommand = new SqlCommand("SELECT PID,PName,PFPrice=PYourfullprice+PPostage,PNPrice=(PYourfullprice*PDiscount)+PPostage FROM ProductWithPic");
				lblDaohang.Text = "<a href='index.aspx'>首页</a>";
				string cid = Request.QueryString["cid"];
				if (cid != null)
				{
					//该类别及其子类别
					SqlDataAdapter myAdapter = new SqlDataAdapter("SELECT CName,CPath FROM Class WHERE CID=@CID", MyCode.ConnString);
					myAdapter.SelectCommand.Parameters.AddWithValue("@CID", cid);
					DataTable dt = new DataTable();
					myAdapter.Fill(dt);
					myCommand.CommandText += " WHERE CID in (select CID from Class where CPath like @CPath)";
					// A LIKE prefix on CPath matches the category's own path and every path that
					// begins with it, so subcategories are included. An unknown cid gives the
					// pattern "", which matches only an empty CPath.
					myCommand.Parameters.AddWithValue("@CPath", dt.Rows.Count == 0 ? "" : dt.Rows[0]["CPath"] + "%");
					// The name is HTML-encoded because the label writes its text as markup.
					lblDaohang.Text += " &gt; " + (dt.Rows.Count == 0 ? "" : HttpUtility.HtmlEncode(dt.Rows[0]["CName"].ToString()));
				}
				SqlPager1.DataSource = myCommand;
				SqlPager1.KeyName ="PID";
				SqlPager1.OrderBy ="PID desc";
				SqlPager1.ShowFields ="*";
				SqlPager1.DataBind();
				PDataList.DataSource = SqlPager1.AdoPager.DataViewPager;
				PDataList.DataKeyField="PID";
				PDataList.DataBind();
			}
		}

		protected void btnSelect_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("select.aspx?key=" + HttpUtility.UrlEncode(txtSelect.Text) + "&cid=" + ddlClass.SelectedValue);
		}
	}
}
