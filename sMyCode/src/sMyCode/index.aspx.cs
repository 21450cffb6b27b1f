/*
 * Fills the home page on the first request only, and postbacks skip all binding. It binds the
 * category drop-down with its all-categories entry, the top-level categories, the recommended
 * books and the announcement text. It also binds six newest and six best-selling books, each with
 * its full and discounted price plus postage. The search button hands the keyword and chosen
 * category to select.aspx.
 */
namespace sMyCode
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ASP;

	/// <summary>
	/// 首页：类别、推荐图书、公告、新书和畅销图书。
	/// </summary>
	public class index : System.Web.UI.Page
	{
		protected pageheader_ascx PageHeader1;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.DropDownList ddlClass;
		protected System.Web.UI.WebControls.TextBox txtSelect;
		protected System.Web.UI.WebControls.Button btnSelect;
		protected System.Web.UI.HtmlControls.HtmlForm SelectForm;
		protected System.Web.UI.WebControls.Repeater CRepeater;
		protected System.Web.UI.WebControls.Repeater JRepeater;
		protected System.Web.UI.WebControls.Label lblAnnounce;
		protected System.Web.UI.WebControls.DataList NDataList;
		protected System.Web.UI.WebControls.DataList HDataList;
		protected pagefooter_ascx PageFooter1;

		//图书及其原价、现价
		private const string ShowSql = "SELECT PID,PName,PFPrice=PYourfullprice+PPostage,PNPrice=(PYourfullprice*PDiscount)+PPostage FROM ProductWithPic ";

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!this.IsPostBack)
			{
				person.DB db = new person.DB();
				MyCode.CDataBind("SELECT CID,CName FROM Class",ddlClass,"CID","CName");
				MyCode.CDataBind("SELECT distinct CID,CName FROM Class where CFather=0",CRepeater);
				MyCode.CDataBind("SELECT PID,PName FROM ProductWithPic where PCommend=1",JRepeater);
				lblAnnounce.Text = db.LookUp("SELECT AContent FROM Announce ORDER BY ATime desc","AContent");
				//新书
				NDataList.DataSource = First(db.GetDs(ShowSql + "ORDER BY PID desc").Tables[0], 6);
				NDataList.DataKeyField = "PID";
				NDataList.DataBind();
				//畅销图书
				HDataList.DataSource = First(db.GetDs(ShowSql + "ORDER BY PSell desc").Tables[0], 6);
				HDataList.DataKeyField = "PID";
				HDataList.DataBind();
			}
		}

		/// <summary>
		/// Removes rows from the end in place until count remain, so the rows kept are the first
		/// ones in query order; a shorter table is returned unchanged. With 9 rows and count 6,
		/// index 6 is removed three times.
		/// </summary>
		private static DataTable First(DataTable dt, int count)
		{
			while (dt.Rows.Count > count)
				dt.Rows.RemoveAt(count);
			return dt;
		}

		protected void btnSelect_Click(object sender, System.EventArgs e)
		{
			// UrlEncode keeps spaces or an & in the keyword from breaking the query string; cid is
			// "0" when the all-categories item is selected.
			Response.Redirect("select.aspx?key=" + HttpUtility.UrlEncode(txtSelect.Text) + "&cid=" + ddlClass.SelectedValue);
		}

		protected void PageFooter1_Load(object sender, System.EventArgs e)
		{
		}
	}
}
