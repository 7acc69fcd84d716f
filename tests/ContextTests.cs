/*
 * Tests FendaNoContext on its default connection: the connection string it picks, the two token
 * makers and the e-mail check.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using FendaNo;
using Xunit;

public class ContextTests
{
    [Fact]
    public void DefaultConstructorUsesTheConfiguredConnectionString()
    {
        Assert.Equal("Data Source=localhost;Initial Catalog=CarServer;Integrated Security=True", new FendaNoContext().Connection.ConnectionString);
    }

    /// <summary>
    /// Builds the MD5 hex of time|user|sysid, for example 20260301|080509|ann|sys1 for ann and sys1
    /// at 08:05:09 on 1 March 2026.
    /// </summary>
    static string Md5(DateTime time, string user, string sysid)
    {
        byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(time.ToString("yyyyMMdd|HHmmss") + "|" + user + "|" + sysid));
        return BitConverter.ToString(hash).Replace("-", "").ToLower();
    }

    [Fact]
    public void TokensAreNewEachCallAndNotTheHashOfTimeUserAndSystem()
    {
        var db = new FendaNoContext();
        DateTime before = DateTime.Now;
        string token = db.GetToken("session", "ann", "sys1"), token2 = db.GetToken2("session", "ann", "sys1");
        DateTime after = DateTime.Now;
        // The before and after readings bracket the call's second, so a hash of time, user and
        // system would match one of them; GetToken2 is tried a minute ahead.
        Assert.DoesNotContain(token, new[] { Md5(before, "ann", "sys1"), Md5(after, "ann", "sys1") });
        Assert.DoesNotContain(token2, new[] { Md5(before.AddMinutes(1), "ann", "sys1"), Md5(after.AddMinutes(1), "ann", "sys1") });
        Assert.NotEqual(token, db.GetToken("session", "ann", "sys1"));
        Assert.Matches("^[0-9a-f]{32}$", token);
    }

    [Theory]
    [InlineData("ann@example.com", true)]
    [InlineData(null, false)]
    [InlineData("ann.example.com", false)]
    [InlineData("ann@x@example.com", false)]
    [InlineData("ann@", false)]
    public void IsValidEmailAddressNeedsOneAtAndADomain(string address, bool valid)
    {
        Assert.Equal(valid, new FendaNoContext().IsValidEmailAddress(address));
    }
}
