/*
 * Checks login, the message board and the uLogin and tuLogin pages through the running site.
 * Database effects are confirmed with person.DB or with a direct SqlConnection.
 */
using System.Data.SqlClient;
using Xunit;

namespace Tests
{
	/// <summary>Login, leaving a message, uLogin and tuLogin, through the running site.</summary>
	public class MemberTests
	{
		private readonly Site site = new Site();
		private readonly person.DB db = new person.DB();

		[Fact]
		public void MessageWithoutLoginSendsToLogin()
		{
			string page = site.Get("message.aspx");
			Assert.Equal("/login.aspx?showMS=1", site.Url.PathAndQuery);
			Assert.Contains("请先登录", page);
		}

		[Fact]
		public void AWrongPasswordIsRefusedAndSetsNoSession()
		{
			site.Get("login.aspx");
			Assert.Contains("用户名或密码错误", site.Post("txtUserName", "zhangsan", "txtPassword", "wrong", "btnLogin", "登  录"));
			// After the refused login, message.aspx still lands on login.aspx, which shows that no
			// session was set.
			site.Get("message.aspx");
			Assert.EndsWith("/login.aspx", site.Url.AbsolutePath);
		}

		[Fact]
		public void LoggedInMemberLeavesAMessage()
		{
			site.LogIn("zhangsan", "123456");
			string page = site.Get("message.aspx");
			// The message form comes prefilled with the logged-in user's name, phone and email.
			Assert.Contains("value=\"zhangsan\"", page);
			Assert.Contains("value=\"13800000001\"", page);
			Assert.Contains("value=\"zhangsan@example.com\"", page);

			string count = "SELECT count(*) n FROM MessageBoard WHERE MTitle='书到了吗'";
			Assert.Contains("必填信息未填", site.Post("txtTitle", "", "txtContent", "什么时候发货？", "btnOK", "提  交"));
			// An empty title is refused before anything is written, so the count stays at 0.
			Assert.Equal("0", db.LookUp(count, "n"));
			Assert.Contains("留言成功", site.Post("txtTitle", "书到了吗", "txtContent", "什么时候发货？", "btnOK", "提  交"));
			Assert.Equal("1", db.LookUp(count, "n"));
			db.ExeSql("DELETE FROM MessageBoard WHERE MTitle='书到了吗'");
		}

		[Fact]
		public void ULoginMarksTheUserNew()
		{
			string tag = "SELECT isnewtag FROM sys_users WHERE username='lisi'";
			// The myShele database is reached by swapping the catalogue name in person.DB's
			// connection string.
			var myShele = new SqlConnection(person.DB.createConn().ConnectionString.Replace("Catalog=bookshop", "Catalog=myShele"));
			myShele.Open();
			// Setting the flag to 0 on every row first means a 1 afterwards proves that the post
			// set it.
			new SqlCommand("UPDATE sys_users SET isnewtag=0", myShele).ExecuteNonQuery();
			site.Get("uLogin.aspx");
			Assert.StartsWith("success:", site.Post("tname", "lisi", "Button1", "更新"));
			Assert.Equal(1, new SqlCommand(tag, myShele).ExecuteScalar());
			myShele.Close();
		}

		[Fact]
		public void TuLoginSendsToCLogin()
		{
			// Passing found=false lets a non-success status through, so only the final address
			// after redirects is checked.
			site.Get("tuLogin.aspx", false);
			Assert.EndsWith("/cLogin.aspx", site.Url.AbsolutePath);
		}
	}
}
