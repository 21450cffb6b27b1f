/*
 * A product search page. On first load it fills the category drop-down and the category repeater.
 * It then builds a LIKE query over ProductWithPic from the "key" and "cid" query-string values,
 * hands that query to SqlPager1 for paging, and binds PDataList to the pager's view. The search
 * button only redirects back here with new query-string values, so every search runs through
 * Page_Load as a fresh request.
 */
namespace sMyCode
{
	using System;
	using System.Data.SqlClient;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using DevCenter;
	using ASP;

	public class Select : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DropDownList ddlClass;
		protected System.Web.UI.WebControls.TextBox txtSelect;
		protected SqlPager SqlPager1;
		protected System.Web.UI.WebControls.DataList PDataList;
		protected System.Web.UI.WebControls.Repeater CRepeater;
		protected System.Web.UI.WebControls.Button btnSelect;
		protected pageheader_ascx PageHeader1;
		protected pagefooter_ascx PageFooter1;
		protected System.Web.UI.HtmlControls.HtmlForm Form;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!this.IsPostBack)
			{
				MyCode.CDataBind("SELECT CID,CName FROM Class",ddlClass,"CID","CName");
				MyCode.CDataBind("SELECT distinct CID,CName FROM Class where CFather=0",CRepeater);
				// PFPrice is PYourfullprice plus postage, while PNPrice applies PDiscount before
				// adding postage: price 50, discount 0.8 and postage 5 give 45.
				SqlCommand myCommand = new SqlCommand("SELECT PID,PName,PAuthor,PPublisher,PFPrice="+
					"PYourfullprice+PPostage,PNPrice=(PYourfullprice*PDiscount)+PPostage "+
					"FROM ProductWithPic WHERE PName like @PName");
				// A missing key concatenates as empty, giving "%%", which matches every name.
				myCommand.Parameters.AddWithValue("@PName", "%" + Request.QueryString["key"] + "%");
				string cid = Request.QueryString["cid"];
				// Both a missing cid and "0" leave the category filter off.
				if(cid!=null && cid!="0")
				{
					myCommand.CommandText += " and CID in (select CID from Class where CPath=@CPath)";
					myCommand.Parameters.AddWithValue("@CPath", MyCode.CGetFather(cid));
				}
				SqlPager1.DataSource = myCommand;
				SqlPager1.KeyName ="PID";
				SqlPager1.OrderBy ="PID desc";
				SqlPager1.ShowFields ="*";
				SqlPager1.DataBind();
				// Set after SqlPager1.DataBind() so the list takes the pager's view once the pager
				// has been bound.
				PDataList.DataSource = SqlPager1.AdoPager.DataViewPager; 
				PDataList.DataKeyField="PID";
				PDataList.DataBind(); 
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

		protected void btnSelect_Click(object sender, System.EventArgs e)
		{
			// The key is URL-encoded so spaces or "&" in it stay inside the parameter.
			Response.Redirect("select.aspx?key=" + HttpUtility.UrlEncode(txtSelect.Text) + "&cid=" + ddlClass.SelectedValue);


		}
	}
}
