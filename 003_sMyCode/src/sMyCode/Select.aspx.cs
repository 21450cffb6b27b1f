namespace sMyCode
{
	using System;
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
				ViewState["ShowSql"] = "SELECT PID,PName,PAuthor,PPublisher,PFPrice="+
					"PYourfullprice+PPostage,PNPrice=(PYourfullprice*PDiscount)+PPostage "+
					"FROM ProductWithPic  "+Request.QueryString["ShowSql"];
				SqlPager1.DataSource = ViewState["ShowSql"].ToString();
				SqlPager1.KeyName ="PID";
				SqlPager1.OrderBy ="PID desc";
				SqlPager1.ShowFields ="*";
				SqlPager1.DataBind();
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
			string mySQL;
			string cid;
			if(ddlClass.SelectedValue!="0")
			{
				cid = ddlClass.SelectedValue;
				mySQL = "SELECT * FROM ProductWithPic WHERE PName like '%" + txtSelect.Text.Replace("'", "''") +  "%'" +
					"and CID in (select CID from Class where CPath='"+MyCode.CGetFather(cid)+"')";
			}
			else 
			{
				mySQL = "SELECT * FROM ProductWithPic WHERE PName like '%" + txtSelect.Text.Replace("'", "''") +  "%'" ;
			}
			
			Response.Redirect("select.aspx?showSql=" + MyCode.StrFilter(mySQL));


		}
	}
}
