/*
 * Tests the account, sign-in, hand-over key, site-map and lookup methods of FendaNoContext, each
 * on a fresh in-memory database from StandIn.NewContext, so no test sees another's rows. Several
 * tests insert rows directly with ExecuteCommand to set up a state such as an expired key or a
 * password kept in an older form, then read the outcome back through the context's own queries.
 */
using System;
using System.Collections;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Hosting;
using FendaNo;
using Xunit;

public class JobTests
{
    /// <summary>
    /// Users are made as Ann and bob so tests can see the stored name lower-cased; both user types
    /// go in first so each user's level name can be found.
    /// </summary>
    static FendaNoContext WithUsers()
    {
        FendaNoContext db = StandIn.NewContext();
        db.ExecuteCommand("INSERT INTO dbo.MUserType VALUES ({0}, {1}), ({2}, {3})", 1, "Admin", 2, "User");
        db.CreateUser(new MUser { UserName = "Ann", Password = "pw", Name = "Ann", LastName = "Lee", UserType = 1 });
        db.CreateUser(new MUser { UserName = "bob", Password = "pw2", Name = "Bob", LastName = "Ray", UserType = 2 });
        return db;
    }

    [Fact]
    public void AccountsAreStoredLowerCasedAndHashedListedWithTheirLevelAndChanged()
    {
        FendaNoContext db = WithUsers();
        // An empty user name or a null password is refused with false.
        Assert.False(db.CreateUser(new MUser { UserName = "", Password = "pw" }));
        Assert.False(db.CreateUser(new MUser { UserName = "eve", Password = null }));
        Assert.True(db.IsUserNameDupicate("ANN"));
        Assert.False(db.IsUserNameDupicate("eve"));
        Assert.Equal(new[] { "ann Admin", "bob User" }, db.GetMUsers().Select(u => u.UserName + " " + u.LevelName));
        // GetMUsers lists ann before bob, so index 0 is ann.
        MUserEx ann = db.FindUserById(db.GetMUsers()[0].Id);
        // The stored password reads iterations:salt:hash with salt and hash in Base64; the test
        // rebuilds the 32-byte PBKDF2 SHA-256 hash of pw from that salt and count, and expects a
        // match and at least 100000 rounds.
        string[] stored = ann.Password.Split(':');
        Assert.True(int.Parse(stored[0]) >= 100000);
        Assert.Equal(stored[2], Convert.ToBase64String(new Rfc2898DeriveBytes("pw", Convert.FromBase64String(stored[1]), int.Parse(stored[0]), HashAlgorithmName.SHA256).GetBytes(32)));
        db.ChangeUserLevel(ann.Id, 2);
        Assert.Equal("User", db.FindUserById(ann.Id).LevelName);
        Assert.Equal(new[] { "Admin", "User" }, db.GetUserLevel().Select(l => l.Name));
    }

    [Fact]
    public void AuthenticateLogsTheSessionOnlyForTheRightPassword()
    {
        FendaNoContext db = WithUsers();
        // Bob's password for ann is refused and, as the next check shows, logs no session.
        Assert.Null(db.Authenticate("ann", "pw2", "s0", "127.0.0.1"));
        Assert.Empty(db.UserLogInSessions);
        // Upper-case ANN still finds the lower-cased account.
        MUser ann = db.Authenticate("ANN", "pw", "s1", "127.0.0.1");
        UserLogInSession session = db.UserLogInSessions.Single();
        Assert.Equal(new object[] { ann.Id, "s1", "127.0.0.1" }, new object[] { session.User_ID, session.Session_ID, session.LogIPAddress });

        // Cy is inserted with an older password form, the Base64 SHA-256 of password|username with
        // no salt or count, to test that such an account can still sign in.
        string oldHash = Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("old|cy")));
        db.ExecuteCommand("INSERT INTO dbo.MUser (UserName, Password, Name, LastName, Display, C_Date, UserType) VALUES ('cy', {0}, 'Cy', '', 'Cy', {1}, 2)", oldHash, DateTime.Now);
        Assert.Null(db.Authenticate("cy", "new", "s2", "127.0.0.1"));
        MUser cy = db.Authenticate("cy", "old", "s3", "127.0.0.1");
        // A second context on the same connection reads the row from the table rather than the
        // entity db already tracks, so the check sees what was written back.
        Assert.NotEqual(oldHash, new FendaNoContext(db.Connection).MUsers.Single(m => m.Id == cy.Id).Password);
        // Signing in again with the same password still works after the stored form was rewritten.
        Assert.Equal(cy.Id, db.Authenticate("cy", "old", "s4", "127.0.0.1").Id);
    }

    [Fact]
    public void HandOverKeyIsFoundWhileFreshAndLogsTheUserInsideARequest()
    {
        FendaNoContext db = StandIn.NewContext();
        DateTime now = DateTime.Now;
        // Keys asked one and three minutes ago; k3 is inserted below with an ExpireDate one second
        // past.
        db.CreateUserAuthenKey(new UserAuthen { User_Name = "carl", SessionId = "s1", AuthenKey = "k1", System_Id = "sys", RequestDate = now.AddMinutes(-1) });
        db.CreateUserAuthenKey(new UserAuthen { User_Name = "carl", SessionId = "s2", AuthenKey = "k2", System_Id = "sys", RequestDate = now.AddMinutes(-3) });
        db.ExecuteCommand("INSERT INTO dbo.UserAuthen (User_Name, SessionId, AuthenKey, System_Id, RequestDate, ExpireDate) VALUES ('carl', 's3', 'k3', 'sys', {0}, {1})", now, now.AddSeconds(-1));
        // ExpireDate is expected 15 minutes after RequestDate: now minus 1 plus 15 gives now plus
        // 14.
        Assert.Equal(now.AddMinutes(14), new FendaNoContext(db.Connection).UserAuthens.Single(k => k.AuthenKey == "k1").ExpireDate);
        UserAuthen key = db.FindUserAuthen("k1");
        // k2 is expected not to be found though its ExpireDate, now plus 12, is still ahead; k3 is
        // past its ExpireDate.
        Assert.Null(db.FindUserAuthen("k2"));
        Assert.Null(db.FindUserAuthen("k3"));

        HttpContext.Current = new HttpContext(new SimpleWorkerRequest("/", Path.GetTempPath(), "default.aspx", "", TextWriter.Null));
        try
        {
            // The first hand-over makes user carl with type 2 and the second finds the same user,
            // so one MUser row and two sessions result.
            MUser carl = db.AuthencateUserADResponse(key, "s4");
            Assert.Equal(new object[] { "carl", 2 }, new object[] { carl.UserName, carl.UserType });
            Assert.Equal(carl.Id, db.AuthencateUserADResponse(key, "s5").Id);
            Assert.Equal(1, db.MUsers.Count());
            Assert.Equal(new[] { "s4 127.0.0.1", "s5 127.0.0.1" }, db.UserLogInSessions.Where(s => s.User_ID == carl.Id).AsEnumerable().Select(s => s.Session_ID + " " + s.LogIPAddress).OrderBy(s => s));
        }
        finally
        {
            HttpContext.Current = null;
        }
        // With HttpContext.Current null the same key gives null.
        Assert.Null(db.AuthencateUserADResponse(key, "s6"));
    }

    [Fact]
    public void SiteMapsAreAddedListedAndRemovedPerUser()
    {
        FendaNoContext db = StandIn.NewContext();
        db.ExecuteCommand("INSERT INTO dbo.Site VALUES ({0}, {1}), ({2}, {3})", "A1", "North", "B2", "South");
        Assert.Equal(new[] { "A1", "B2" }, db.GetSites().Select(s => s.Code));
        SiteEx north = db.FindSiteById("A1");
        // A site read by FindSiteById has Selected false, while those from GetUserSiteMaps have it
        // true.
        Assert.Equal(new object[] { "North", false }, new object[] { north.Name, north.Selected });
        Assert.Null(db.FindSiteById("ZZ"));
        // User 7 has no MUser row; the map needs only the id.
        db.AddUserSitMap(7, north);
        SiteEx mapped = db.GetUserSiteMaps(7).Single();
        Assert.Equal(new object[] { "A1", "North", true }, new object[] { mapped.Code, mapped.Name, mapped.Selected });
        Assert.Empty(db.GetUserSiteMaps(8));
        db.RemoveUserSitMap(7, north);
        Assert.Empty(db.GetUserSiteMaps(7));
    }

    [Fact]
    public void LookUpsListCarsOnceAndTheirTypesAgentsAndStates()
    {
        FendaNoContext db = StandIn.NewContext();
        // T1 and T2 share plate AB12, and GetCars is expected to list it once.
        db.ExecuteCommand("INSERT INTO dbo.CarDetail (TagId, LicenseNumber, FullLicense, RegisterDate, CarType, PartyId) VALUES ('T1', 'AB12', 'AB12 X', {0}, 1, 1), ('T2', 'AB12', 'AB12 X', {0}, 1, 1), ('T3', 'CD34', 'CD34 Y', {0}, 1, 1)", DateTime.Now);
        // Rows go in with ids in reverse, so the checks below see the lists come back ordered
        // rather than in insertion order.
        db.ExecuteCommand("INSERT INTO dbo.CarType VALUES (2, 'Van'), (1, 'Car')");
        db.ExecuteCommand("INSERT INTO dbo.Party VALUES (2, 'Beta', 1), (1, 'Alpha', 1)");
        db.ExecuteCommand("INSERT INTO dbo.State VALUES ('BK', 'Bangkok', 'BK')");
        Assert.Equal(new[] { "AB12 X", "CD34 Y" }, db.GetCars().Select(c => c.FullLicense).OrderBy(c => c));
        Assert.Equal(new[] { "Car", "Van" }, db.GetCarTyps().Select(t => t.Name));
        Assert.Equal(new[] { "Alpha", "Beta" }, db.GetAgents().Select(a => a.Name));
        Assert.Equal("Bangkok", db.GetStates().Single().Name);
    }

    [Fact]
    public void EveryTableAndViewCanBeQueried()
    {
        FendaNoContext db = WithUsers();
        db.Authenticate("bob", "pw2", "s1", "127.0.0.1");
        // Enumerating each Table<T> property runs a SELECT of every mapped column, so a mapping
        // that doesn't match the schema throws here.
        foreach (var property in typeof(FendaNoContext).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(Table<>)))
            ((IEnumerable)property.GetValue(db)).Cast<object>().ToList();
        // Level names come from each user's type; bob's sign-in above is the single row of
        // View_UserLogIns.
        Assert.Equal(new[] { "ann Admin", "bob User" }, db.View_UserInfos.AsEnumerable().Select(v => v.UserName + " " + v.Level_Name).OrderBy(v => v));
        View_UserLogIn login = db.View_UserLogIns.Single();
        Assert.Equal(new[] { "bob", "127.0.0.1" }, new[] { login.UserName, login.LogIPAddress });
    }
}
