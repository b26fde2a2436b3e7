/*
 * Tests drive the site over HTTP and share one cookie jar, so the session set by posting the
 * sign-in form on Index.aspx carries into later page requests. PostBack scrapes the page's hidden
 * fields and resends them with the given fields, and Label pulls an element's text out of the
 * returned HTML.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

// Talks HTTP to the running site; run.sh test starts it and loads seed.sql.
public class SiteTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts with an empty cookie jar and
    /// no session.
    /// </summary>
    readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
    {
        BaseAddress = new Uri(Environment.GetEnvironmentVariable("SITE") ?? "http://127.0.0.1:8080")
    };

    // Posts the page's form back with its hidden fields and the given ones.
    async Task<string> PostBack(string page, params string[] fields)
    {
        var html = await client.GetStringAsync(page);
        // The pattern expects the attribute order type, name, id, value. Values are HTML-decoded
        // because they are posted back raw. A given field keeps only the text between its first
        // and second '='.
        var form = Regex.Matches(html, "type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
            .Select(m => KeyValuePair.Create(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value)))
            .Concat(fields.Select(f => KeyValuePair.Create(f.Split('=')[0], f.Split('=')[1])));
        var response = await client.PostAsync(page, new FormUrlEncodedContent(form));
        return await response.Content.ReadAsStringAsync();
    }

    async Task<string> SignedIn(string page, string user = "asha")
    {
        // Posting the button's name is what makes Button1_Click run and set Session["SeekerID"].
        await PostBack("Index.aspx", "TextBox1=" + user, "Button1=Sign in");
        return await client.GetStringAsync(page);
    }

    static string Label(string html, string id)
    {
        // Takes the text up to the first '<'. For example, an element with id "Label1" holding "
        // Asha Rao" gives " Asha Rao". An id that is not found gives "".
        return Regex.Match(html, "id=\"" + id + "\"[^>]*>([^<]*)<").Groups[1].Value;
    }

    [Fact]
    public async Task NotSignedInIsSentToIndex()
    {
        var response = await client.GetAsync("ShowCandidateResume.aspx");
        // HttpClient follows redirects by default, so the final request's path shows where the
        // site sent the client.
        Assert.Equal("/Index.aspx", response.RequestMessage!.RequestUri!.AbsolutePath);
    }

    [Fact]
    public async Task HeaderMarksThePagesOwnLink()
    {
        var html = await SignedIn("ShowCandidateResume.aspx");
        Assert.Contains("id=\"Header_Seeker1_HyperLink15\" class=\"aspNetDisabled activehyperlink\">OA</a>", html);
        Assert.Contains("id=\"Header_Seeker1_HyperLink6\">PR</a>", html);
    }

    [Fact]
    public async Task FooterShowsTheYear()
    {
        Assert.Equal(DateTime.Now.ToString("yyyy"), Label(await SignedIn("ShowCandidateResume.aspx"), "Footer1_Label1"));
    }

    [Fact]
    public async Task CloseClosesTheWindow()
    {
        await SignedIn("Index.aspx");
        // An image button posts its click as name.x and name.y, which marks lnkClose as the
        // control that was clicked.
        var html = await PostBack("ShowCandidateResume.aspx?User=asha&ID=7&Check=app", "lnkClose.x=1", "lnkClose.y=1");
        Assert.Contains("<script>self.close()</script>", html);
    }

    [Fact]
    public async Task ResumeByApplication()
    {
        var html = await SignedIn("ShowCandidateResume.aspx?User=asha&ID=7&Check=app");
        Assert.Equal(" Asha Rao", Label(html, "Label1"));
        Assert.Equal("Acme Ltd", Label(html, "Label17"));
        Assert.Contains("<td>1</td><td>City College</td><td>State University</td><td>B.Sc</td><td>2016</td><td>720</td><td>1000</td>", html);
        Assert.Contains("<td>1</td><td>Acme Ltd</td><td>450000.00</td><td>36</td><td>Testing</td>", html);
    }

    [Fact]
    public async Task ResumeBySkillSetWithAQuote()
    {
        // Escaping keeps '#' from starting a URL fragment, so the backslash, comma and quote reach
        // the page intact.
        var html = await SignedIn("ShowCandidateResume.aspx?User=asha&Check=skill&ID=" + Uri.EscapeDataString("C#\\SQL, O'Reilly"));
        Assert.Equal(" Asha Rao", Label(html, "Label1"));
    }

    [Theory]
    [InlineData("User=ravi&ID=8&Check=app")]
    [InlineData("User=asha&ID=8&Check=app")]
    public async Task NoMatchShowsEmptyLabelsAndNoRows(string query)
    {
        var html = await SignedIn("ShowCandidateResume.aspx?" + query);
        Assert.Equal("", Label(html, "Label1"));
        Assert.DoesNotContain("<td>", html);
    }

    [Fact]
    public async Task FailedReadGoesToError()
    {
        // MariaDB refuses a user name longer than the procedure's parameter.
        var user = new string('x', 51);
        var html = await SignedIn("ShowCandidateResume.aspx?ID=7&Check=app&User=" + user, user);
        Assert.Contains("The resume could not be shown.", html);
    }
}
