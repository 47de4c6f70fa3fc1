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

// Starts the menu program with Menu/start for these tests, and stops it after them.
public sealed class MenuProgram : IDisposable
{
	public MenuProgram() => Start("");

	public void Dispose() => Start("stop");

	static void Start(string argument) => Run(new ProcessStartInfo(Path.GetFullPath("../../../../Menu/start", AppContext.BaseDirectory), argument));

	// Runs a command to its end and checks that it succeeded.
	public static void Run(ProcessStartInfo command)
	{
		using var process = Process.Start(command);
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

	// Runs SQL on the PostgreSQL database behind the SQL Server stand-in.
	static void Menu(string sql) => MenuProgram.Run(new ProcessStartInfo("psql") { ArgumentList = { "-q", "-d", "fwmenu", "-c", sql } });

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
		Assert.Contains("<span id=\"lblWelcome\">Jane&nbsp;Doe</span>", page);
		Assert.Contains("<span id=\"lblCompany\">Acme&nbsp;Ltd</span> | <span id=\"lblLocation\">Main&nbsp;Office</span> | <span id=\"lblAccYear\">2026-27</span>", page);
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
	public async Task PageLoadsGiveTheirDatabaseConnectionBack()
	{
		await SignIn();
		// Client ends of established connections to the stand-in's port 1433 (hex 0599).
		int Connections() => File.ReadLines("/proc/net/tcp").Count(line => line.Split(' ', StringSplitOptions.RemoveEmptyEntries) is var f && f[2].EndsWith(":0599") && f[3] == "01");
		var before = Connections();
		for (int i = 0; i < 3; i++)
			await client.GetStringAsync("_Default.aspx");
		Assert.Equal(before, Connections());
	}

	[Fact]
	public async Task EmptyMenusAndTenthEntriesStillRender()
	{
		// Ten main entries, of which the fourth to ninth have no sub menus and the tenth has one
		// without transaction types; under General Ledger ("1.1") ten transaction types, of which
		// the third to ninth have no menu items.
		Menu("INSERT INTO FW_HierarchyDTL SELECT 100 + n, NULL, 'Main ' || n, NULL, NULL, NULL, 'Y', 3 + n FROM generate_series(1, 7) n;" +
			"INSERT INTO FW_HierarchyDTL VALUES (108, 107, 'Sub Ten', NULL, NULL, NULL, 'Y', 1);" +
			"INSERT INTO FW_HierarchyDTL SELECT 110 + n, 4, 'Type ' || n, NULL, NULL, NULL, 'Y', 12 + n FROM generate_series(1, 8) n;" +
			"INSERT INTO FW_HierarchyDTL VALUES (200, 118, 'Tenth Item', 'TI', 'S200', 'TenthItem.aspx', 'Y', 1)");
		try
		{
			var page = await SignIn();
			Assert.Matches("InvokeMenu\\(&#39;4&#39;, this\\)[^>]*>Main&nbsp;1<", page);
			Assert.Matches("InvokeMenu\\(&#39;10.1&#39;, this\\)[^>]*>Sub&nbsp;Ten<", page);
			Assert.Matches("(?s)Type&nbsp;8<.*HideMenuItem\\(this, 28\\).*<a href=\"TenthItem.aspx\\?Session=S200\" target=\"IFPages\">", page);
		}
		finally
		{
			Menu("DELETE FROM FW_HierarchyDTL WHERE ID >= 100");
		}
	}

	[Fact]
	public async Task SignOutGoesToTheSignInFormAndHidesThePage()
	{
		var response = await PostBack("_Default.aspx", await SignIn(), ("__EVENTTARGET", "lbSignOut"), ("__EVENTARGUMENT", ""));
		Assert.Equal("/loginform.aspx", response.RequestMessage.RequestUri.AbsolutePath);
		Assert.DoesNotContain("InvokeMenu(", await client.GetStringAsync("_Default.aspx"));
	}
}
