// Talks HTTP to the site that ./site.sh test started on the seeded data (src/App_Data/tickets.sql), and reads its table with mysql.
using System.Diagnostics;
using System.Net;
using System.Text.Json;
using Xunit;

public class SiteTests
{
    /// <summary>
    /// SITE overrides the base URL; the trailing slash makes relative paths like Home/Login resolve
    /// under it instead of replacing its last segment.
    /// </summary>
    static readonly Uri Site = new Uri((Environment.GetEnvironmentVariable("SITE") ?? "http://localhost:8080") + "/");
    const string Dashboard = "Admin/TicketsAdmin/TicketDashboard";

    /// <summary>
    /// Pairs the arguments as name, value, name, value; an odd count leaves a one-element chunk and
    /// throws on p[1].
    /// </summary>
    static FormUrlEncodedContent Form(params string[] pairs) =>
        new FormUrlEncodedContent(pairs.Chunk(2).Select(p => new KeyValuePair<string, string>(p[0], p[1])));

    /// <summary>
    /// Each sign-in uses a new HttpClient, so its cookies form a session of their own; the response
    /// is the page reached after redirects, so its final URI shows where the login led.
    /// </summary>
    static async Task<(HttpClient Client, HttpResponseMessage Response)> SignIn(string user, string password)
    {
        var client = new HttpClient { BaseAddress = Site };
        return (client, await client.PostAsync("Home/Login", Form("UserName", user, "Password", password)));
    }

    static async Task<JsonElement> Tables(HttpClient client, string action) =>
        JsonDocument.Parse(await client.GetStringAsync("Admin/TicketsAdmin/" + action)).RootElement;

    /// <summary>
    /// The ids are sorted so the assertions don't depend on the query's row order.
    /// </summary>
    static int[] Ids(JsonElement rows) => rows.EnumerateArray().Select(r => r.GetProperty("ticket_id").GetInt32()).Order().ToArray();

    [Fact]
    public async Task SignInShowsTheDashboardAndSignOutLeavesIt()
    {
        // The password check is case-sensitive: the wrong case stays on the login page and shows
        // the message.
        var (_, refused) = await SignIn("asha", "ASHA123");
        Assert.EndsWith("/Home/Login", refused.RequestMessage!.RequestUri!.AbsolutePath);
        Assert.Contains("Invalid user name or password.", await refused.Content.ReadAsStringAsync());

        var (client, signedIn) = await SignIn("asha", "asha123");
        var page = await signedIn.Content.ReadAsStringAsync();
        Assert.EndsWith(Dashboard, signedIn.RequestMessage!.RequestUri!.AbsolutePath);
        Assert.Contains("<title>TicketDashboard - Help Desk</title>", page);
        Assert.Contains("text-transform:capitalize;\">asha </div>", page);
        // Carriage returns are removed, so the check holds whatever line endings the view was
        // compiled with.
        Assert.Contains("<div class=\"col-md-3 bg-light\">\n    <div class=\"logo_section", page.Replace("\r", ""));
        Assert.Contains("switch (parseInt(0))", page);

        // A GET of Home/Login clears the session, after which the dashboard redirects back to
        // Login.
        await client.GetAsync("Home/Login");
        var after = await client.GetAsync(Dashboard);
        Assert.Equal("/Home/Login", after.RequestMessage!.RequestUri!.AbsolutePath);
    }

    [Fact]
    public async Task DashboardWritesTheTreeAndTheScriptsBranches()
    {
        var (client, _) = await SignIn("asha", "asha123");
        var page = await client.GetStringAsync(Dashboard);
        // Cuts the tree JSON out of the page script, from just after the 8-character "data": key
        // up to the first "]," that closes the array.
        var json = page.Substring(page.IndexOf("\"data\": ") + 8);
        var tree = JsonDocument.Parse(json.Substring(0, json.IndexOf("],") + 1)).RootElement.EnumerateArray()
            .ToDictionary(n => n.GetProperty("id").GetString()!);
        // The seeded data gives 2 group nodes, 4 user nodes and 9 user-status nodes.
        Assert.Equal(2 + 4 + 9, tree.Count);
        Assert.Equal("#", tree["2"].GetProperty("parent").GetString());
        Assert.Equal("Billing", tree["2"].GetProperty("leveltext").GetString());
        Assert.Equal("2", tree["3|$|2"].GetProperty("parent").GetString());
        // User nodes carry an empty status, group nodes null and status nodes the status id as a
        // number, which is why ToString is used for it below.
        Assert.Equal("", tree["3|$|2"].GetProperty("status").GetString());
        Assert.Equal("1|$|1", tree["1|$|1|$|2"].GetProperty("parent").GetString());
        Assert.Equal("Open (2)", tree["1|$|1|$|2"].GetProperty("text").GetString());
        Assert.Equal("2", tree["1|$|1|$|2"].GetProperty("status").ToString());
        // Status nodes exist only for user-status pairs that have tickets, because the third
        // SELECT groups tickets by assignee.
        Assert.DoesNotContain("4|$|2|$|1", tree.Keys);

        // The query values only reappear in the page script, as the branch to take and the status
        // node to click.
        page = await client.GetStringAsync(Dashboard + "?type=1&status=2");
        Assert.Contains("switch (parseInt(1))", page);
        Assert.Contains("find(\"a[statusid=2]\").click()", page);
        page = await client.GetStringAsync(Dashboard + "?type=2&days=7&filtertype=Open");
        Assert.Contains("getdatawithdate(\"7\",\"Open\")", page);
    }

    [Fact]
    public async Task AllUserTicketsGivesTheSignedInUsersTicketsAndStatusCounts()
    {
        var (client, _) = await SignIn("asha", "asha123");
        var data = await Tables(client, "AllUserTickets");
        // data[0] is the ticket table and data[1] the status counts from the same batch.
        Assert.Equal(new[] { 1, 3, 4, 7, 10, 12 }, Ids(data[0]));
        var ticket = data[0].EnumerateArray().First(r => r.GetProperty("ticket_id").GetInt32() == 7);
        // Aging and last_status come back as numbers, so ToString is used for every column.
        Assert.Equal("Cashback missing|Paytm|Vikram|Support|asha|9|L|Pending|3", string.Join("|", new[] { "subject", "brand_name", "Requester",
            "Group", "Assignee", "Aging", "TPriority", "Status", "last_status" }.Select(c => ticket.GetProperty(c).ToString())));
        Assert.Equal(new[] { "1 New 1", "2 Open 2", "3 Pending 1", "4 Solved 2" }, data[1].EnumerateArray()
            .Select(r => $"{r.GetProperty("status_id")} {r.GetProperty("type")} {r.GetProperty("count")}"));
    }

    [Fact]
    public async Task AllTicketsGivesTheUsersTicketsAndNoneForAnUnknownUser()
    {
        var (client, _) = await SignIn("asha", "asha123");
        Assert.Equal(new[] { 5, 8, 11 }, Ids((await Tables(client, "AllTickets?user_id=2"))[0]));
        // An unknown id gives an empty table, not an error, so data[0] still exists.
        Assert.Empty(Ids((await Tables(client, "AllTickets?user_id=99"))[0]));
    }

    [Fact]
    public async Task AllticketsgroupGivesTheGroupsTicketsAndNoneForAnUnknownGroup()
    {
        var (client, _) = await SignIn("asha", "asha123");
        Assert.Equal(new[] { 2, 6, 9, 11 }, Ids((await Tables(client, "Allticketsgroup?group_id=2"))[0]));
        Assert.Empty(Ids((await Tables(client, "Allticketsgroup?group_id=99"))[0]));
    }

    [Fact]
    public async Task AllticketswithdateLeavesOutYoungerTicketsAndOtherStatuses()
    {
        var (client, _) = await SignIn("asha", "asha123");
        // Only ticket 3 is Open and 7 or more days old; lowering days to 3 adds ticket 4.
        Assert.Equal(new[] { 3 }, Ids((await Tables(client, "Allticketswithdate?days=7&filtertype=Open"))[0]));
        Assert.Equal(new[] { 3, 4 }, Ids((await Tables(client, "Allticketswithdate?days=3&filtertype=Open"))[0]));
    }

    [Fact]
    public async Task HomeCountsTheUsersTicketsAndLinksIntoTheDashboard()
    {
        var (client, _) = await SignIn("asha", "asha123");
        // Razor encodes & in href attributes as &amp;, so it is decoded before matching.
        var page = (await client.GetStringAsync("Admin/TicketsAdmin/Home")).Replace("&amp;", "&");
        // The counts match AllUserTickets: 2 Open in all, and 1 Open and 0 New at 7 days or more.
        Assert.Contains($"<a href=\"/{Dashboard}?type=1&status=2\">2</a>", page);
        Assert.Contains($"<a href=\"/{Dashboard}?type=2&days=7&filtertype=Open\">1</a>", page);
        Assert.Contains($"<a href=\"/{Dashboard}?type=2&days=7&filtertype=New\">0</a>", page);
    }

    [Fact]
    public async Task AdminViewTicketShowsTheTicketAndAnswers404ForAnUnknownOne()
    {
        var (client, _) = await SignIn("asha", "asha123");
        // The stray user_id argument is ignored, and the ticket shows its own assignee, ravi.
        var page = await client.GetStringAsync("Admin/TicketsAdmin/AdminViewTicket?ticketid=11&user_id=ravi");
        Assert.Contains("#11 App crashes on start", page);
        foreach (var field in new[] { "Paytm", "Deepak", "Billing", "ravi", "H", "Open", "12" })
        {
            Assert.Contains($"<td>{field}</td>", page);
        }
        var missing = await client.GetAsync("Admin/TicketsAdmin/AdminViewTicket?ticketid=99");
        Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
    }

    [Fact]
    public async Task ChangePasswordRefusesAWrongOneThenChangesIt()
    {
        var (client, _) = await SignIn("kiran", "kiran123");
        // A separate user is used, so that changing the password leaves the other tests' asha
        // sign-ins working.
        var wrong = await client.PostAsync("Home/ChangePassword", Form("CurrentPassword", "wrong", "NewPassword", "kiran456"));
        Assert.Contains("The current password is wrong", await wrong.Content.ReadAsStringAsync());
        var empty = await client.PostAsync("Home/ChangePassword", Form("CurrentPassword", "kiran123", "NewPassword", ""));
        Assert.Contains("The current password is wrong", await empty.Content.ReadAsStringAsync());

        var changed = await client.PostAsync("Home/ChangePassword", Form("CurrentPassword", "kiran123", "NewPassword", "kiran456"));
        Assert.EndsWith(Dashboard, changed.RequestMessage!.RequestUri!.AbsolutePath);
        Assert.Contains("Your password has been changed.", await changed.Content.ReadAsStringAsync());
        // After the change the old password is refused and the new one signs in.
        Assert.EndsWith("/Home/Login", (await SignIn("kiran", "kiran123")).Response.RequestMessage!.RequestUri!.AbsolutePath);
        Assert.EndsWith(Dashboard, (await SignIn("kiran", "kiran456")).Response.RequestMessage!.RequestUri!.AbsolutePath);
        // Reads the stored value straight from MySQL to check that it holds a hash, not the new
        // password in plain text.
        var mysql = new ProcessStartInfo("mysql") { ArgumentList = { "-N", "-e", "SELECT password FROM helpdesk.users WHERE user_name = 'kiran'" }, RedirectStandardOutput = true };
        var stored = Process.Start(mysql)!.StandardOutput.ReadToEnd().Trim();
        Assert.NotEmpty(stored);
        Assert.DoesNotContain("kiran456", stored);
    }
}
