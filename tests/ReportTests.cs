/*
 * Checks the report procedures of FendaNoContext on the small fixed set of rows that World puts in
 * a fresh in-memory database. Some tests read one row of a report and compare every column, which
 * also checks the joins to party, car type, state, site and station names. The rest count rows
 * under each filter argument, under the user id that narrows rows to the user's mapped sites, and
 * under the flag and length arguments that order and cap the rows.
 */
using System;
using System.Linq;
using FendaNo;
using Xunit;

public class ReportTests
{
    static readonly DateTime March1 = new DateTime(2026, 3, 1);

    // Two parties' cars parked at two sites: car AB12 twice at N1 on 1 March (3600 s and 7200 s),
    // car CD34 once at S1 on 2 March (1800 s) and once more on 5 March, not yet out. User 5 may use S1.
    static FendaNoContext World()
    {
        FendaNoContext db = StandIn.NewContext();
        db.ExecuteCommand("INSERT INTO dbo.PartyType VALUES (1, 'Staff'), (2, 'Visitor')");
        db.ExecuteCommand("INSERT INTO dbo.Party VALUES (1, 'Alpha', 1), (2, 'Beta', 2)");
        db.ExecuteCommand("INSERT INTO dbo.CarType VALUES (1, 'Car'), (2, 'Van')");
        db.ExecuteCommand("INSERT INTO dbo.State VALUES ('BK', 'Bangkok', 'BK')");
        db.ExecuteCommand("INSERT INTO dbo.Site VALUES ('N1', 'North'), ('S1', 'South')");
        db.ExecuteCommand("INSERT INTO dbo.Station VALUES (1, 'North In', 'N1'), (2, 'North Out', 'N1'), (3, 'South In', 'S1'), (4, 'South Out', 'S1')");
        // T1 has state BK and an image path, T2 neither; their register dates, 5 January and 10
        // February, fall either side of the 1 February filter used later.
        db.ExecuteCommand("INSERT INTO dbo.CarDetail VALUES ('T1', 'AB12', 'AB12 BK', {0}, 1, 1, 'BK', 'N1', 'a.jpg', NULL, NULL, NULL), ('T2', 'CD34', 'CD34 BK', {1}, 2, 2, NULL, 'S1', NULL, NULL, NULL, NULL)",
            new DateTime(2026, 1, 5), new DateTime(2026, 2, 10));
        db.ExecuteCommand("INSERT INTO dbo.Card VALUES ('C1', 'T1', {0}), ('C2', 'T2', {1})", new DateTime(2026, 1, 5), new DateTime(2026, 2, 10));
        // Hours count from midnight on 28 February: AB12 on card C1 in at 08:00 and out at 09:00,
        // in at 12:00 and out at 14:00 on 1 March; CD34 on C2 in at 10:00 and out at 10:30 on 2
        // March, in at 09:00 on 5 March (129 h); odd stations read IN, even ones OUT.
        int[] stations = { 1, 2, 1, 2, 3, 4, 3 };
        double[] hours = { 32, 33, 36, 38, 58, 58.5, 129 };
        for (int i = 0; i < stations.Length; i++)
            db.ExecuteCommand("INSERT INTO dbo.TransactionRaw (StationId, CardSN, EntryDate, Flag) VALUES ({0}, {1}, {2}, {3})",
                stations[i], stations[i] < 3 ? "C1" : "C2", new DateTime(2026, 2, 28).AddHours(hours[i]), stations[i] % 2 == 1 ? "IN" : "OUT");
        // The summaries rely on the raw reads getting ids 1 to 7 in insertion order: pairs 1-2,
        // 3-4 and 5-6, with TimeUsageSec matching their gaps; read 7 has no summary.
        db.ExecuteCommand("INSERT INTO dbo.TransactionSummary (SiteCode, CheckInId, CheckOutId, RelationItype, StationIn, StationOut, TimeUsageSec, RuleId) VALUES ('N1', 1, 2, 1, 1, 2, 3600, 1), ('N1', 3, 4, 1, 1, 2, 7200, 1), ('S1', 5, 6, 2, 3, 4, 1800, 1)");
        db.ExecuteCommand("INSERT INTO dbo.UserMap VALUES (5, 'S1', {0})", March1);
        return db;
    }

    [Fact]
    public void UserLoginReportListsEachSessionWithTheUsersLevel()
    {
        FendaNoContext db = World();
        db.ExecuteCommand("INSERT INTO dbo.MUserType VALUES (3, 'Clerk')");
        // ann is the first user in this database, so the sessions inserted with user id 1 belong
        // to her.
        db.CreateUser(new MUser { UserName = "ann", Password = "pw", Name = "Ann", LastName = "Lee", UserType = 3 });
        db.ExecuteCommand("INSERT INTO dbo.UserLogInSession VALUES (1, {0}, '127.0.0.1', 's1'), (1, {1}, '127.0.0.2', 's2')", March1, March1.AddDays(3));
        Sp_GetUserLoginResult login = db.Sp_GetUserLogin(null, null).First();
        // Level_Code comes back as the string 3.
        Assert.Equal(new object[] { "ann", "Ann", "Lee", "3", "Clerk", March1, "127.0.0.1" },
            new object[] { login.UserName, login.Name, login.LastName, login.Level_Code, login.Level_Name, login.LogDateTime, login.LogIPAddress });
        // A from date of 2 March leaves only the session on 4 March.
        Assert.Equal("127.0.0.2", db.Sp_GetUserLogin(March1.AddDays(1), null).Single().LogIPAddress);
    }

    [Fact]
    public void CarRegistrationReportNamesEachCarsTypePartyAndState()
    {
        SP_GetCarRegisLogResult car = World().SP_GetCarRegisLog(null, null, null, null, null, null, null).First();
        Assert.Equal(new object[] { "AB12", "AB12 BK", new DateTime(2026, 1, 5), 1, "Car", 1, "Alpha", "Staff", "BK", "Bangkok", "BK", "a.jpg" },
            new object[] { car.LicenseNumber, car.FullLicense, car.RegisterDate, car.CarType, car.Car_Typ_Name, car.PartyId, car.Party_Name,
                car.Party_Typ_Name, car.State_Code, car.State_Name, car.State_ShortName, car.ImagePath });
    }

    [Fact]
    public void ParkingByStationReportGivesBothReadsOfEachSummary()
    {
        SP_GetParkingByStationResult row = World().SP_GetParkingByStation(null, null, null, null, null, null, null, null).First();
        // EntryDate holds the day of the stay, EntryDate_In and EntryDate_Out the times of its two
        // reads, 08:00 and 09:00.
        Assert.Equal(new object[] { "N1", 3600, "North", "North In", "North Out", March1, March1.AddHours(8), "C1", March1.AddHours(9), "C1", "AB12", "AB12 BK", "Car", 1, "Alpha", 1, "Staff", 1 },
            new object[] { row.Site_Code, row.TimeUsageSec, row.Site_Name, row.Station_Name_In, row.Station_Name_Out, row.EntryDate, row.EntryDate_In, row.CardSN_In,
                row.EntryDate_Out, row.CardSN_Out, row.LicenseNumber, row.FullLicense, row.Cartyp_Name, row.CarType, row.Party_Name, row.Party, row.Party_Type_Name, row.Party_Type });
    }

    [Fact]
    public void PartyTimeUsageReportGivesEachPartysShortestAndLongestStay()
    {
        // Alpha's two stays give 3600 and 7200; Beta has one, so its shortest and longest are both
        // 1800.
        Assert.Equal(new[] { "Alpha Staff 3600-7200", "Beta Visitor 1800-1800" },
            World().SP_GetPartyTimeUsage(null, null, null, null, null, null, null, null, null, null)
                .Select(p => p.PartyName + " " + p.PartyTyp_Name + " " + p.MinTimeUsageSec + "-" + p.MaxTimeUsageSec));
    }

    [Fact]
    public void PartyTypeTimeUsageReportAveragesHours()
    {
        // Averages per party type in hours: Staff (3600 + 7200) / 2 = 5400 s = 1.50, Visitor 1800
        // s = 0.50.
        Assert.Equal(new[] { "1 Staff 1.50", "2 Visitor 0.50" },
            World().SP_GetPartyTypTimeUsage(null, null, null, null, null).Select(t => t.Id + " " + t.TypeName + " " + t.TimeUsage.Value.ToString("0.00")));
    }

    [Fact]
    public void SiteTimeUsageReportAveragesEachCarsDayAtASite()
    {
        SP_GetSiteTimeUsageResult row = World().SP_GetSiteTimeUsage(null, null, null, null, null, null, null, null, null, null).First();
        // 5400 is the mean of AB12's two stays at N1 on 1 March, 3600 and 7200, as a decimal.
        Assert.Equal(new object[] { "N1", 5400m, "North", March1, "AB12", "AB12 BK", "Car", 1, 1, "Staff", 1, "Alpha" },
            new object[] { row.Site_Code, row.TimeUsageSec, row.Site_Name, row.EntryDate, row.LicenseNumber, row.FullLicense, row.Cartyp_Name,
                row.CarType, row.Party_Type, row.Party_Type_Name, row.Party_Id, row.Party_Name });
    }

    [Fact]
    public void ParkingLogReportListsEachEntryWithItsExitIfAny()
    {
        var log = World().SP_GetParkingLog(null, null, null, null, null, null, null, null, null).ToList();
        // One row per IN read, four in all; the fourth is CD34's entry on 5 March with no exit.
        SP_GetParkingLogResult first = log[0], open = log[3];
        // A completed entry shows Flag OUT, its exit time and the 3600 seconds between.
        Assert.Equal(new object[] { "AB12", "AB12 BK", March1.AddHours(8), "T1", 1, "Car", 1, "Alpha", "BK", "Bangkok", "BK", "N1", "North", "C1", new DateTime(2026, 1, 5), 1, "Staff", "OUT", March1.AddHours(9), 3600, 1 },
            new object[] { first.LicenseNumber, first.FullLicense, first.EntryIN, first.TagId, first.CarType, first.Car_Typ_Name, first.PartyId, first.Party_Name,
                first.State_Code, first.State_Name, first.State_ShortName, first.Site_Code, first.Site_Name, first.CardSN, first.IssueDate,
                first.PartyType_Id, first.PartyType_Name, first.Flag, first.EntryOut, first.TimeUse, first.Remark });
        Assert.Equal(new object[] { 4, "CD34", "IN", null, null }, new object[] { log.Count, open.LicenseNumber, open.Flag, open.EntryOut, open.TimeUse });
    }

    [Fact]
    public void DateRangesAndListsLeaveRowsOutAndNullOrEmptyMeansAll()
    {
        FendaNoContext db = World();
        Func<DateTime?, DateTime?, string, string, string, string, string, int> byStation =
            (from, to, licenses, agents, sites, carTypes, partyTypes) => db.SP_GetParkingByStation(from, to, licenses, agents, sites, carTypes, partyTypes, null).Count();
        // Nulls or empty strings keep all three summaries; from 2 March keeps the S1 one and up to
        // 2 March the two N1 ones; the list AB12,CD34 keeps all three; agent 1 (Alpha) and party
        // type 1 (Staff) keep two, site S1 and car type 2 (Van) one.
        Assert.Equal(new[] { 3, 3, 1, 2, 1, 3, 2, 1, 1, 2 }, new[] {
            byStation(null, null, null, null, null, null, null), byStation(null, null, "", "", "", "", ""),
            byStation(March1.AddDays(1), null, null, null, null, null, null), byStation(null, March1.AddDays(1), null, null, null, null, null),
            byStation(null, null, "CD34", null, null, null, null), byStation(null, null, "AB12,CD34", null, null, null, null),
            byStation(null, null, null, "1", null, null, null), byStation(null, null, null, null, "S1", null, null),
            byStation(null, null, null, null, null, "2", null), byStation(null, null, null, null, null, null, "1") });
        // Only CD34 was registered on or after 1 February.
        Assert.Equal("CD34", db.SP_GetCarRegisLog(new DateTime(2026, 2, 1), null, "", "", "", "", null).Single().LicenseNumber);
        Assert.Equal("AB12", db.SP_GetCarRegisLog(null, null, "AB12", "1", "N1", "1", null).Single().LicenseNumber);
        // Alpha's stays are all before 2 March, yet Alpha is still listed, with a null longest
        // stay.
        Assert.Null(db.SP_GetPartyTimeUsage(March1.AddDays(1), null, null, null, null, null, null, null, null, null).Single(p => p.PartyName == "Alpha").MaxTimeUsageSec);
        Assert.Equal("Beta", db.SP_GetPartyTimeUsage(null, null, null, "2", null, null, "2", null, null, null).Single().PartyName);
        // Up to 4 March at site S1 only Beta's Visitor stay counts, so Staff comes back with null
        // and Visitor with 0.5 hours.
        Assert.Equal(new decimal?[] { null, 0.5m }, db.SP_GetPartyTypTimeUsage(null, March1.AddDays(3), null, "S1", null).Select(t => t.TimeUsage));
        Assert.Equal("Visitor", db.SP_GetPartyTypTimeUsage(null, null, "2", null, null).Single().TypeName);
        Assert.Equal("CD34", db.SP_GetSiteTimeUsage(March1.AddDays(1), null, "CD34", "2", "S1", "2", "2", null, null, null).Single().LicenseNumber);
        // Status IN keeps the open entry, OUT the three closed ones, and both or an empty list all
        // four.
        Assert.Equal(new[] { 1, 3, 4, 4 }, new[] { "IN", "OUT", "IN,OUT", "" }.Select(status => db.SP_GetParkingLog(null, null, null, null, null, null, null, null, status).Count()));
        // From 2 March with every filter set to CD34's values, both of CD34's entries remain.
        Assert.Equal(2, db.SP_GetParkingLog(March1.AddDays(1), null, "CD34", "2", "S1", "2", "2", null, null).Count());
    }

    [Fact]
    public void UserIdKeepsOnlyTheSitesMappedToThatUser()
    {
        FendaNoContext db = World();
        // World maps user 5 only to S1, so only CD34's rows remain: one summary, one car, two log
        // entries and one site day; user 6 has no map and gets none.
        Assert.Equal(new[] { 1, 1, 2, 1, 0 }, new[] {
            db.SP_GetParkingByStation(null, null, null, null, null, null, null, 5).Count(), db.SP_GetCarRegisLog(null, null, null, null, null, null, 5).Count(),
            db.SP_GetParkingLog(null, null, null, null, null, null, null, 5, null).Count(),
            db.SP_GetSiteTimeUsage(null, null, null, null, null, null, null, null, null, 5).Count(), db.SP_GetParkingByStation(null, null, null, null, null, null, null, 6).Count() });
        // Alpha has no stay at S1 and comes first with null, ahead of Beta's 1800.
        Assert.Equal(new int?[] { null, 1800 }, db.SP_GetPartyTimeUsage(null, null, null, null, null, null, null, 'A', null, 5).Select(p => p.MaxTimeUsageSec));
        // Staff likewise has no stay at S1 and gets null.
        Assert.Equal(new decimal?[] { null, 0.5m }, db.SP_GetPartyTypTimeUsage(null, null, null, null, 5).Select(t => t.TimeUsage));
    }

    [Fact]
    public void AscFlagOrdersByTimeUsageAndLenghtCapsTheRows()
    {
        FendaNoContext db = World();
        // A orders by ascending time usage, Beta's 1800 before Alpha's, and D the other way.
        Assert.Equal(new[] { "Beta", "Alpha" }, db.SP_GetPartyTimeUsage(null, null, null, null, null, null, null, 'A', null, null).Select(p => p.PartyName));
        Assert.Equal(new[] { "Alpha", "Beta" }, db.SP_GetPartyTimeUsage(null, null, null, null, null, null, null, 'D', null, null).Select(p => p.PartyName));
        // A length of 1 keeps one row, here Alpha's, the party that also leads under D.
        Assert.Equal("Alpha", db.SP_GetPartyTimeUsage(null, null, null, null, null, null, null, null, 1, null).Single().PartyName);
        // S1's 1800 seconds sort before N1's 5400 under A.
        Assert.Equal(new[] { "S1", "N1" }, db.SP_GetSiteTimeUsage(null, null, null, null, null, null, null, 'A', null, null).Select(s => s.Site_Code));
        Assert.Equal("N1", db.SP_GetSiteTimeUsage(null, null, null, null, null, null, null, null, 1, null).Single().Site_Code);
    }
}
