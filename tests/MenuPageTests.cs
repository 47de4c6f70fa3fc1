using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

// Starts the menu program with 002_part/start for these tests, and stops it after them.
public sealed class MenuProgram : IDisposable
{
	public MenuProgram() => Run("");

	public void Dispose() => Run("stop");

	static void Run(string argument)
	{
		using var process = Process.Start(Path.GetFullPath("../../../../002_part/start", AppContext.BaseDirectory), argument);
		process.WaitForExit();
		Assert.Equal(0, process.ExitCode);
	}
}

public class MenuPageTests : IClassFixture<MenuProgram>
{
	readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri("http://127.0.0.1:8080/") };

	// Posts a page's form back: its hidden fields, then the given fields over them.
	Task<HttpResponseMessage> PostBack(string page, string html, params (string Name, string Value)[] fields)
	{
		var form = new Dictionary<string, string>();
		foreach (Match hidden in Regex.Matches(html, "<input type=\"hidden\" name=\"(\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
			form[hidden.Groups[1].Value] = WebUtility.HtmlDecode(hidden.Groups[2].Value);
		foreach (var field in fields)
			form[field.Name] = field.Value;
		return client.PostAsync(page, new FormUrlEncodedContent(form));
	}

	async Task<string> SignIn()
	{
		var response = await PostBack("loginform.aspx", await client.GetStringAsync("loginform.aspx"),
			("txtUser", "Jane Doe"), ("txtCompany", "Acme Ltd"), ("txtLocation", "Main Office"), ("txtAccYear", "2026-27"), ("btnSignIn", "Sign in"));
		return await response.Content.ReadAsStringAsync();
	}

	[Fact]
	public async Task VisitorWhoIsNotSignedInGetsNoMenuAndNoUserData()
	{
		var page = await client.GetStringAsync("_Default.aspx");
		Assert.DoesNotContain("InvokeMenu(", page);
		Assert.DoesNotContain("lblWelcome", page);
	}

	[Fact]
	public async Task SignedInUserGetsTheHeaderAndTheMenu()
	{
		var page = await SignIn();
		Assert.Contains("<span id=\"lblWelcome\">Jane Doe</span>", page);
		Assert.Contains("<span id=\"lblCompany\">Acme Ltd</span> | <span id=\"lblLocation\">Main Office</span> | <span id=\"lblAccYear\">2026-27</span>", page);
		// Main entries in OrderBy order, numbered by position.
		Assert.Matches("InvokeMenu\\(&#39;1&#39;, this\\)[^>]*>Finance<.*InvokeMenu\\(&#39;2&#39;, this\\)[^>]*>Human&nbsp;Resources<.*InvokeMenu\\(&#39;3&#39;, this\\)[^>]*>Inventory<", page);
		Assert.Contains("InvokeMenu(&#39;2.2&#39;, this)\" onmouseover=\"MOver(this)\" onmouseout=\"MOut(this)\">Personnel<", page);
		var grids = Regex.Matches(page, "<table[^>]* id=\"(\\d(\\.\\d)?)\"[^>]*>").ToDictionary(g => g.Groups[1].Value, g => !g.Value.Contains("display:None"));
		Assert.Equal(1 + 3 + 7, grids.Count);
		Assert.Equal(new[] { "0", "1", "1.1" }, grids.Where(g => g.Value).Select(g => g.Key).OrderBy(id => id));
		Assert.Contains("<a href=\"JournalEntry.aspx?Session=S25\" target=\"IFPages\">Journal&nbsp;Entry</a>", page);
		Assert.DoesNotContain("YearEndClosing", page);
		// No header rows, so the row numbers that HideMenuItem gets point at the title rows.
		Assert.DoesNotContain("<th", page);
		Assert.Contains("HideMenuItem(this, 4)", page);
	}

	[Fact]
	public async Task SignOutGoesToTheSignInFormAndHidesThePage()
	{
		var response = await PostBack("_Default.aspx", await SignIn(), ("__EVENTTARGET", "lbSignOut"), ("__EVENTARGUMENT", ""));
		Assert.Equal("/loginform.aspx", response.RequestMessage.RequestUri.AbsolutePath);
		Assert.DoesNotContain("InvokeMenu(", await client.GetStringAsync("_Default.aspx"));
	}
}
