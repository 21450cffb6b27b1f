/*
 * Serves a PNG verification image and stores its digits in the CheckCode cookie, which the basket
 * page compares with the typed code when an order is submitted.
 */
namespace sMyCode
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Web;

	/// <summary>
	/// 验证码图片：随机四位数字，保存在 Cookie CheckCode 中，供购物车的订单核对。
	/// </summary>
	public class checkCode : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			Random random = new Random();
			// Next's upper bound is exclusive, so the code is always four digits, from 1000 to
			// 9999.
			string code = random.Next(1000, 10000).ToString();
			// The cookie holds the plain digits; the image only draws them over five random silver
			// lines on a 60 by 22 white bitmap.
			Response.Cookies.Add(new HttpCookie("CheckCode", code));
			using (Bitmap image = new Bitmap(60, 22))
			using (Graphics g = Graphics.FromImage(image))
			using (Font font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
			using (MemoryStream ms = new MemoryStream())
			{
				g.Clear(Color.White);
				//干扰线
				for (int i = 0; i < 5; i++)
					g.DrawLine(Pens.Silver, random.Next(image.Width), random.Next(image.Height), random.Next(image.Width), random.Next(image.Height));
				g.DrawString(code, font, Brushes.Blue, 4, 2);
				image.Save(ms, ImageFormat.Png);
				Response.ClearContent();
				Response.ContentType = "image/png";
				// No-cache asks the browser to fetch a fresh image, and with it a fresh cookie, on
				// each request.
				Response.Cache.SetCacheability(HttpCacheability.NoCache);
				Response.BinaryWrite(ms.ToArray());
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
	}
}
