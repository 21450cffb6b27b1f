// Stand-in for the third-party DevCenter paging control, which cannot be had here. It has only the
// members the site uses: it runs its query for real, keeps the rows of the page that the query
// string asks for, and renders links to the other pages.
namespace DevCenter
{
	using System;
	using System.Configuration;
	using System.Data;
	using System.Data.SqlClient;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	public enum PagingMode { AutoPage, Cached }

	public enum PagerStyle { PagingButton, NextPrev }

	/// <summary>The rows of the current page.</summary>
	public class AdoPager
	{
		public DataView DataViewPager { get; set; }
	}

	public class SqlPager : WebControl
	{
		private const int PageSize = 6;
		private int pageCount;
		private int page;

		public object DataSource { get; set; }
		public string KeyName { get; set; }
		public string OrderBy { get; set; }
		public string ShowFields { get; set; } = "*";
		public PagingMode PagingMode { get; set; }
		public PagerStyle PagerStyle { get; set; }
		public int CacheDuration { get; set; }
		public AdoPager AdoPager { get; } = new AdoPager();

		/// <summary>
		/// Runs DataSource (an SQL string or a SqlCommand) as a sub-select of
		/// SELECT ShowFields ... ORDER BY OrderBy and keeps the page named by ?page=N.
		/// </summary>
		public override void DataBind()
		{
			SqlCommand command = DataSource as SqlCommand ?? new SqlCommand(Convert.ToString(DataSource));
			command.CommandText = "SELECT " + ShowFields + " FROM (" + command.CommandText + ") AS t" +
				(string.IsNullOrEmpty(OrderBy) ? "" : " ORDER BY " + OrderBy);
			if (command.Connection == null)
				command.Connection = new SqlConnection(ConfigurationManager.AppSettings["ConnString"]);
			DataTable rows = new DataTable();
			new SqlDataAdapter(command).Fill(rows);
			pageCount = Math.Max(1, (rows.Rows.Count + PageSize - 1) / PageSize);
			int.TryParse(Page.Request.QueryString["page"], out page);
			page = Math.Min(Math.Max(page, 1), pageCount);
			DataTable shown = rows.Clone();
			for (int i = (page - 1) * PageSize; i < Math.Min(page * PageSize, rows.Rows.Count); i++)
				shown.ImportRow(rows.Rows[i]);
			AdoPager.DataViewPager = shown.DefaultView;
			base.DataBind();
		}

		protected override void LoadViewState(object savedState)
		{
			object[] state = (object[])savedState;
			base.LoadViewState(state[0]);
			page = (int)state[1];
			pageCount = (int)state[2];
		}

		protected override object SaveViewState()
		{
			return new object[] { base.SaveViewState(), page, pageCount };
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			if (pageCount <= 1) return;
			if (PagerStyle == PagerStyle.NextPrev)
			{
				Link(writer, page - 1, "上一页", page > 1);
				Link(writer, page + 1, "下一页", page < pageCount);
			}
			else
				for (int i = 1; i <= pageCount; i++)
					Link(writer, i, i.ToString(), i != page);
			writer.Write(" " + page + "/" + pageCount);
		}

		/// <summary>A link to page n that keeps the request's other query-string values.</summary>
		private void Link(HtmlTextWriter writer, int n, string text, bool enabled)
		{
			if (!enabled)
			{
				writer.Write(" " + text + " ");
				return;
			}
			var query = HttpUtility.ParseQueryString(Page.Request.Url.Query);
			query["page"] = n.ToString();
			writer.Write(" <a href=\"?" + HttpUtility.HtmlAttributeEncode(query.ToString()) + "\">" + text + "</a> ");
		}
	}
}
