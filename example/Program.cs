// Example: FendaNoContext on the SQL Server stand-in (stubs/SqlServer), made from db/CarServer.sql.
using System;
using System.IO;
using FendaNo;
using SqlServer;

class Program
{
    static void Main()
    {
        // The schema file is read from the db folder beside the executable, and each run starts on
        // an empty in-memory database.
        var db = new FendaNoContext(new StandInConnection(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "CarServer.sql")));
        // User types and sites go in first, since the users below have types 1 and 2 and site S1
        // is looked up further down.
        db.ExecuteCommand("INSERT INTO dbo.MUserType VALUES ({0}, {1}), ({2}, {3})", 1, "Admin", 2, "User");
        db.ExecuteCommand("INSERT INTO dbo.Site VALUES ({0}, {1}), ({2}, {3})", "N1", "North Gate", "S1", "South Gate");

        Console.WriteLine("CreateUser(Ann): " + db.CreateUser(new MUser { UserName = "Ann", Password = "secret", Name = "Ann", LastName = "Lee", UserType = 1 }));
        Console.WriteLine("CreateUser(bob): " + db.CreateUser(new MUser { UserName = "bob", Password = "pass", Name = "Bob", LastName = "Ray", UserType = 2 }));
        Console.WriteLine("IsUserNameDupicate(ANN): " + db.IsUserNameDupicate("ANN"));
        foreach (MUserEx user in db.GetMUsers())
            Console.WriteLine("user " + user.Id + ": " + user.UserName + " (" + user.LevelName + ")");

        // The name is given in lower case although the account was made as Ann; a refused sign-in
        // would leave ann null and throw on ann.Id.
        MUser ann = db.Authenticate("ann", "secret", "session-1", "127.0.0.1");
        Console.WriteLine("Authenticate(ann, secret): user " + ann.Id);
        Console.WriteLine("Authenticate(ann, wrong): " + (db.Authenticate("ann", "wrong", "session-2", "127.0.0.1") == null ? "refused" : "accepted"));

        db.AddUserSitMap(ann.Id, db.FindSiteById("S1"));
        foreach (SiteEx site in db.GetUserSiteMaps(ann.Id))
            Console.WriteLine("ann may use site " + site.Code + ": " + site.Name);

        // Only sessions from today on are listed, so the sign-in made above shows up in the
        // report.
        foreach (Sp_GetUserLoginResult login in db.Sp_GetUserLogin(DateTime.Today, null))
            Console.WriteLine("login report: " + login.UserName + " (" + login.Level_Name + ") at " + login.LogDateTime + " from " + login.LogIPAddress);
    }
}
