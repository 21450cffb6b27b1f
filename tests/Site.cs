using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

// The tests share the site's database, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>A visitor of the running site (start.sh): keeps its cookies and posts pages back.</summary>
	public class Site
	{
		public static readonly string Root = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("PORT") ?? "8080") + "/";
		private readonly CookieContainer cookies = new CookieContainer();
		private readonly HttpClient client;

		public Site()
		{
			client = new HttpClient(new HttpClientHandler { CookieContainer = cookies }) { BaseAddress = new Uri(Root) };
		}

		public string Cookie(string name)
		{
			return cookies.GetCookies(new Uri(Root))[name]?.Value;
		}

		/// <summary>The address the last request ended at, after redirects.</summary>
		public Uri Url { get; private set; }

		public string Page { get; private set; }

		public string Get(string path, bool found = true)
		{
			return Read(client.GetAsync(path).Result, found);
		}

		/// <summary>Posts the current page back with its hidden fields and the given values.</summary>
		public string Post(params string[] nameValues)
		{
			var form = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(Page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
				form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
			for (int i = 0; i < nameValues.Length; i += 2)
				form[nameValues[i]] = nameValues[i + 1];
			return Read(client.PostAsync(Url, new FormUrlEncodedContent(form)).Result);
		}

		/// <summary>Logs in as a sample user through login.aspx.</summary>
		public void LogIn(string name, string password)
		{
			Get("login.aspx");
			Post("txtUserName", name, "txtPassword", password, "btnLogin", "登  录");
			Assert.EndsWith("/index.aspx", Url.AbsolutePath);
		}

		private string Read(HttpResponseMessage response, bool found = true)
		{
			Url = response.RequestMessage.RequestUri;
			Page = response.Content.ReadAsStringAsync().Result;
			Assert.True(response.IsSuccessStatusCode || !found, Page);
			return Page;
		}

		/// <summary>The titles of the books a page lists (the alt text of their covers).</summary>
		public static List<string> Books(string page)
		{
			var books = new List<string>();
			foreach (Match m in Regex.Matches(page, "alt='([^']*)'"))
				books.Add(WebUtility.HtmlDecode(m.Groups[1].Value));
			return books;
		}
	}
}
