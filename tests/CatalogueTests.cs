/*
 * Loads the home page, the book lists and the search pages of the running site. It compares the
 * book titles they show, in page order, as Site.Books reads them from the alt text of the covers.
 */
using Xunit;

namespace Tests
{
	/// <summary>The home page, the book list and the search, through the running site.</summary>
	public class CatalogueTests
	{
		private readonly Site site = new Site();

		[Fact]
		public void HomePageListsClassesBooksAndTheAnnouncement()
		{
			string page = site.Get("index.aspx");
			Assert.Contains("productsList.aspx?cid=2'>", page);
			Assert.Contains("<option value=\"6\">小说</option>", page);
			Assert.Contains("本店新书上架", page);
			Assert.Contains("productDisplay.aspx?id=3'>", page);
			var books = Site.Books(page);
			// The first six titles form one list in this exact order and the next three form
			// another, so any change of order in either list fails here.
			Assert.Equal(new[] { "管理学", "经济学原理", "围城", "红楼梦", "唐诗三百首", "网络安全基础" }, books.GetRange(0, 6));
			Assert.Equal(new[] { "唐诗三百首", "红楼梦", "数据结构" }, books.GetRange(6, 3));
			Assert.Contains("￥64.70", page);
			Assert.Contains("￥52.76", page);
		}

		[Fact]
		public void SearchFromTheHomePageListsOnlyMatchingBooks()
		{
			// Opening the page first gives Post the hidden fields and the address it posts back
			// to.
			site.Get("index.aspx");
			string page = site.Post("ddlClass", "0", "txtSelect", "网络", "btnSelect", "");
			Assert.EndsWith("/select.aspx", site.Url.AbsolutePath);
			Assert.Equal(new[] { "网络安全基础", "计算机网络" }, Site.Books(page));
		}

		[Fact]
		public void SearchWithAClassFindsOnlyThatClass()
		{
			site.Get("productsList.aspx");
			Assert.Equal(new[] { "Java编程思想", "SQL Server数据库", "ASP.NET网站开发", "C#程序设计" }, Site.Books(site.Post("ddlClass", "4", "txtSelect", "", "btnSelect", "")));
			Assert.Equal(new[] { "网络安全基础", "计算机网络" }, Site.Books(site.Post("ddlClass", "5", "txtSelect", "网络", "btnSelect", "")));
			// The same search, passed as key and cid in the query string, must give the same two
			// titles as the posted form.
			Assert.Equal(new[] { "网络安全基础", "计算机网络" }, Site.Books(site.Get("select.aspx?key=" + System.Uri.EscapeDataString("网络") + "&cid=5")));
		}

		[Fact]
		public void SearchThatMatchesNothingListsNone()
		{
			site.Get("index.aspx");
			// A keyword containing an apostrophe must still return a successful page, which Read
			// asserts, and that page lists no book.
			Assert.Empty(Site.Books(site.Post("ddlClass", "0", "txtSelect", "no such ' book", "btnSelect", "")));
		}

		[Fact]
		public void BookListPagesThroughAClassAndItsChildren()
		{
			string first = site.Get("productsList.aspx?cid=1");
			Assert.Contains("计算机", first.Substring(first.IndexOf("当前位置")));
			Assert.Equal(new[] { "网络安全基础", "TCP/IP详解", "计算机网络", "Java编程思想", "SQL Server数据库", "ASP.NET网站开发" }, Site.Books(first));
			// The captured page-2 link starts with "?" and is HTML-decoded before it is appended
			// to the page path.
			string link = System.Text.RegularExpressions.Regex.Match(first, "href=\"(\\?[^\"]*page=2)\"").Groups[1].Value;
			Assert.Equal(new[] { "C#程序设计", "数据结构", "计算机导论" }, Site.Books(site.Get("productsList.aspx" + System.Net.WebUtility.HtmlDecode(link))));
		}
	}
}
