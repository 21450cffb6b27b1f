/*
 * Drives the account pages of the running site as a logged-in sample user and checks both the
 * returned HTML and the database rows through person.DB. Tests put back the rows they change,
 * because they all share one database.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	/// <summary>Account edit, basket, buying and ordering (App_Web_yueknwf6), through the running site.</summary>
	public class AccountTests
	{
		private readonly Site site = new Site();
		private readonly person.DB db = new person.DB();

		[Fact]
		public void AccountPagesSendAVisitorWithoutLoginToLogin()
		{
			foreach (string page in new[] { "Edit.aspx", "myBasket.aspx", "makeOrder.aspx?id=1" })
			{
				site.Get(page);
				// A fresh visitor with no login cookie must end at the login page with the
				// showMS=1 query once redirects are followed.
				Assert.Equal("/login.aspx?showMS=1", site.Url.PathAndQuery);
			}
		}

		[Fact]
		public void EditShowsAndSavesTheAccount()
		{
			string user = "SELECT * FROM UserInfo WHERE uName='lisi'";
			site.LogIn("lisi", "654321");
			string page = site.Get("Edit.aspx");
			Assert.Contains("value=\"李四\"", page);
			Assert.Contains("value=\"35\"", page);
			Assert.Contains("value=\"13900000002\"", page);

			// The array holds name/value pairs, so form[3] is the true name, form[5] the password
			// and form[7] the age.
			string[] form = { "txtUserName", "lisi", "TextBox1", "李小四", "txtPsw", "", "txtOld", "36", "txtZh", "010-1234", "txtNode", "新备注", "Button1", "修改" };
			Assert.Contains("修改成功", site.Post(form));
			Assert.Equal("李小四", db.LookUp(user, "uTrueName"));
			Assert.Equal("36", db.LookUp(user, "uAge"));
			Assert.Equal("新备注", db.LookUp(user, "uNote"));
			// An empty password field keeps the stored password.
			Assert.Equal("654321", db.LookUp(user, "uPwd"));

			form[3] = "李四";
			form[5] = "secret";
			form[7] = "abc";
			// A non-integer age refuses the whole save, so the true name keeps the value from the
			// first save.
			Assert.Contains("年龄必须是整数", site.Post(form));
			Assert.Equal("李小四", db.LookUp(user, "uTrueName"));
			form[7] = "35";
			site.Post(form);
			Assert.Equal("secret", db.LookUp(user, "uPwd"));
			// Restores the fields the saves changed, including the password that later logins rely
			// on.
			db.ExeSql("UPDATE UserInfo SET uPwd='654321',uPhone='13900000002',uNote='' WHERE uName='lisi'");
		}

		[Fact]
		public void BasketListsTheSampleRowsAndCancelsOne()
		{
			site.LogIn("zhangsan", "123456");
			string page = site.Get("myBasket.aspx");
			Assert.Contains("数据结构", page);
			Assert.Contains("红楼梦", page);
			Assert.Contains(">83.86<", page);
			string id = db.LookUp("SELECT ID FROM Basket WHERE uName='zhangsan' AND PID=2", "ID");
			page = site.Get("myBasket.aspx?did=" + id);
			Assert.DoesNotContain("数据结构", page);
			Assert.Contains(">52.76<", page);
			// Puts the cancelled row back with its ID and a price of 31.10 (83.86 − 52.76 =
			// 31.10), so the basket is as it was.
			db.ExeSql("INSERT INTO Basket(ID,uName,PID,isN,isMoney,isDate) VALUES (" + id + ",'zhangsan',2,1,31.10,'2026-12-10 10:00:00')");
		}

		[Fact]
		public void BuyingAndOrderingTwoBooks()
		{
			// Clearing this user's basket and orders makes the order count start at 0 and leaves
			// only the two books added below in the basket.
			db.ExeSql("DELETE FROM Basket WHERE uName='lisi'");
			db.ExeSql("DELETE FROM Orders WHERE uName='lisi'");
			string orders = "SELECT count(*) n FROM Orders WHERE uName='lisi'";
			site.LogIn("lisi", "654321");
			site.Get("makeOrder.aspx?id=3");
			// checkCode.aspx stores the code in the CheckCode cookie, which is read back here and
			// must be four digits.
			site.Get("checkCode.aspx");
			string code = site.Cookie("CheckCode");
			Assert.Matches("^[0-9]{4}$", code);
			string page = site.Get("makeOrder.aspx?id=10");
			Assert.EndsWith("/myBasket.aspx", site.Url.AbsolutePath);
			Assert.Contains("C#程序设计", page);
			Assert.Contains("唐诗三百首", page);
			Assert.Contains(">70.75<", page);

			// The check value always differs from the real code: it is "1001" if the code is
			// "1000", and "1000" otherwise.
			string[] form = { "txtName", "李四", "TextBox1", "北京", "txtEmail", "lisi@example.com", "txtPhone", "13900000002", "dplBm", "银行汇款", "txtCheck", code == "1000" ? "1001" : "1000", "btnOK", "提交" };
			Assert.Contains("验证码错误", site.Post(form));
			form[11] = code;
			form[7] = "";
			Assert.Contains("必填信息未填", site.Post(form));
			Assert.Equal("0", db.LookUp(orders, "n"));

			form[7] = "13900000002";
			page = site.Post(form);
			Assert.Contains("订单已提交", page);
			Assert.Equal("1", db.LookUp(orders, "n"));
			string ono = db.LookUp("SELECT ONo FROM Orders WHERE uName='lisi'", "ONo");
			Assert.Equal("70.75", db.LookUp("SELECT OMoney FROM Orders WHERE uName='lisi'", "OMoney"));
			Assert.Equal("银行汇款", db.LookUp("SELECT OPay FROM Orders WHERE uName='lisi'", "OPay"));
			// Both basket rows carry the new order number, and the basket page then shows a total
			// of 0.00.
			Assert.Equal("2", db.LookUp("SELECT count(*) n FROM Basket WHERE ONo='" + ono + "'", "n"));
			Assert.DoesNotContain("C#程序设计", page);
			Assert.Contains(">0.00<", page);
		}
	}
}
