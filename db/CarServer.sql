-- CarServer: the schema of FendaNoContext, written for the SQL Server stand-in (stubs/SqlServer),
-- which runs it on SQLite. Batches end at a line that holds only GO.
CREATE TABLE dbo.MUserType (Id INT PRIMARY KEY, Name VARCHAR(64) NOT NULL)
GO
CREATE TABLE dbo.MUser (Id INTEGER PRIMARY KEY AUTOINCREMENT, UserName VARCHAR(64) NOT NULL, Password NVARCHAR(256) NOT NULL,
    Name NVARCHAR(64) NOT NULL, LastName NVARCHAR(64) NOT NULL, Display NVARCHAR(128), C_Date DATETIME NOT NULL, UserType INT NOT NULL)
GO
CREATE TABLE dbo.UserLogInSession (User_ID INT NOT NULL, LogDateTime DATETIME NOT NULL, LogIPAddress VARCHAR(16), Session_ID NVARCHAR(50),
    PRIMARY KEY (User_ID, LogDateTime))
GO
CREATE TABLE dbo.UserAuthen (ID INTEGER PRIMARY KEY AUTOINCREMENT, User_Name VARCHAR(64) NOT NULL, SessionId VARCHAR(64) NOT NULL,
    AuthenKey NVARCHAR(512) NOT NULL, System_Id NVARCHAR(64) NOT NULL, RequestDate DATETIME NOT NULL, ExpireDate DATETIME NOT NULL)
GO
CREATE TABLE dbo.Site (Code VARCHAR(2) PRIMARY KEY, Name NVARCHAR(256))
GO
CREATE TABLE dbo.UserMap (User_Id INT NOT NULL, Site_Code VARCHAR(2) NOT NULL, C_Date DATETIME NOT NULL, PRIMARY KEY (User_Id, Site_Code))
GO
CREATE TABLE dbo.State (Code VARCHAR(2) PRIMARY KEY, Name NVARCHAR(128), ShortName NVARCHAR(2))
GO
CREATE TABLE dbo.CarType (Id INT PRIMARY KEY, Name NVARCHAR(126))
GO
CREATE TABLE dbo.PartyType (Id INT PRIMARY KEY, Name NVARCHAR(256) NOT NULL)
GO
CREATE TABLE dbo.Party (Id INT PRIMARY KEY, Name NVARCHAR(128) NOT NULL, PartyType INT NOT NULL)
GO
CREATE TABLE dbo.CarDetail (TagId VARCHAR(10) PRIMARY KEY, LicenseNumber VARCHAR(10) NOT NULL, FullLicense NVARCHAR(16),
    RegisterDate DATETIME NOT NULL, CarType INT NOT NULL, PartyId INT NOT NULL, State_Code VARCHAR(2), Site_Code VARCHAR(2),
    ImagePath VARCHAR(512), ImagePath2 VARCHAR(512), ImagePath3 VARCHAR(512), ImagePath4 VARCHAR(512))
GO
CREATE TABLE dbo.Card (CardSN VARCHAR(10) PRIMARY KEY, TagId VARCHAR(10) NOT NULL, IssueDate DATETIME)
GO
CREATE TABLE dbo.Station (Id INT PRIMARY KEY, Name NVARCHAR(256), Site_Code VARCHAR(2) NOT NULL)
GO
CREATE TABLE dbo.DEF_FlagType (Code VARCHAR(16) PRIMARY KEY, Name NVARCHAR(64))
GO
CREATE TABLE dbo.TransactionRaw (Id INTEGER PRIMARY KEY AUTOINCREMENT, StationId INT NOT NULL, CardSN VARCHAR(10) NOT NULL,
    EntryDate DATETIME NOT NULL, Flag VARCHAR(16) NOT NULL)
GO
CREATE TABLE dbo.TransactionSummary (Id INTEGER PRIMARY KEY AUTOINCREMENT, SiteCode VARCHAR(2) NOT NULL, CheckInId INT NOT NULL,
    CheckOutId INT NOT NULL, RelationItype INT NOT NULL, StationIn INT NOT NULL, StationOut INT NOT NULL, TimeUsageSec INT NOT NULL, RuleId INT NOT NULL)
GO
CREATE TABLE dbo.TransactionHeader (Id INT PRIMARY KEY)
GO
CREATE TABLE dbo.DEF_RelationType (Id INT PRIMARY KEY)
GO
CREATE TABLE dbo.SummaryRule (Id INT PRIMARY KEY)
GO
CREATE TABLE dbo.SystemInfo (Id INT PRIMARY KEY)
GO
CREATE VIEW dbo.View_UserInfo AS
SELECT u.UserName, t.Name AS Level_Name FROM MUser u JOIN MUserType t ON t.Id = u.UserType
GO
CREATE VIEW dbo.View_UserLogIn AS
SELECT u.UserName, s.LogDateTime, s.LogIPAddress FROM UserLogInSession s JOIN MUser u ON u.Id = s.User_ID
GO
CREATE PROCEDURE [dbo].[Sp_GetUserLogin] @Start_Date DATETIME, @End_Date DATETIME AS
SELECT u.UserName, u.Name, u.LastName, CAST(t.Id AS TEXT) AS Level_Code, t.Name AS Level_Name, s.LogDateTime, s.LogIPAddress
FROM UserLogInSession s JOIN MUser u ON u.Id = s.User_ID JOIN MUserType t ON t.Id = u.UserType
WHERE (@Start_Date IS NULL OR s.LogDateTime >= @Start_Date) AND (@End_Date IS NULL OR s.LogDateTime <= @End_Date)
ORDER BY s.LogDateTime
GO
CREATE PROCEDURE [dbo].[SP_GetCarRegisLog] @Start_Date DATETIME, @End_Date DATETIME, @LicenseNumber VARCHAR(MAX), @AgentCodes VARCHAR(MAX),
    @BrachCodes VARCHAR(MAX), @CarTyps VARCHAR(MAX), @User_Id INT AS
SELECT c.LicenseNumber, c.FullLicense, c.RegisterDate, c.CarType, ct.Name AS Car_Typ_Name, c.PartyId, p.Name AS Party_Name,
    pt.Name AS Party_Typ_Name, c.State_Code, st.Name AS State_Name, st.ShortName AS State_ShortName, c.ImagePath, c.ImagePath2, c.ImagePath3, c.ImagePath4
FROM CarDetail c LEFT JOIN CarType ct ON ct.Id = c.CarType LEFT JOIN Party p ON p.Id = c.PartyId
    LEFT JOIN PartyType pt ON pt.Id = p.PartyType LEFT JOIN State st ON st.Code = c.State_Code
WHERE (@Start_Date IS NULL OR c.RegisterDate >= @Start_Date) AND (@End_Date IS NULL OR c.RegisterDate <= @End_Date)
    AND (IFNULL(@LicenseNumber, '') = '' OR instr(',' || @LicenseNumber || ',', ',' || c.LicenseNumber || ',') > 0)
    AND (IFNULL(@AgentCodes, '') = '' OR instr(',' || @AgentCodes || ',', ',' || c.PartyId || ',') > 0)
    AND (IFNULL(@BrachCodes, '') = '' OR instr(',' || @BrachCodes || ',', ',' || c.Site_Code || ',') > 0)
    AND (IFNULL(@CarTyps, '') = '' OR instr(',' || @CarTyps || ',', ',' || c.CarType || ',') > 0)
    AND (@User_Id IS NULL OR c.Site_Code IN (SELECT Site_Code FROM UserMap WHERE User_Id = @User_Id))
ORDER BY c.RegisterDate
GO
CREATE PROCEDURE [dbo].[SP_GetParkingByStation] @Start_Date DATETIME, @End_Date DATETIME, @LicenseNumber VARCHAR(MAX), @AgentCodes VARCHAR(MAX),
    @BrachCodes VARCHAR(MAX), @CarTyps VARCHAR(MAX), @part_typs VARCHAR(MAX), @User_Id INT AS
SELECT ts.SiteCode AS Site_Code, ts.TimeUsageSec, s.Name AS Site_Name, si.Name AS Station_Name_In, so.Name AS Station_Name_Out,
    date(ri.EntryDate) AS EntryDate, ri.EntryDate AS EntryDate_In, ri.CardSN AS CardSN_In, ro.EntryDate AS EntryDate_Out, ro.CardSN AS CardSN_Out,
    c.LicenseNumber, c.FullLicense, ct.Name AS Cartyp_Name, c.CarType, p.Name AS Party_Name, p.Id AS Party, pt.Name AS Party_Type_Name, p.PartyType AS Party_Type
FROM TransactionSummary ts JOIN TransactionRaw ri ON ri.Id = ts.CheckInId LEFT JOIN TransactionRaw ro ON ro.Id = ts.CheckOutId
    LEFT JOIN Station si ON si.Id = ts.StationIn LEFT JOIN Station so ON so.Id = ts.StationOut LEFT JOIN Site s ON s.Code = ts.SiteCode
    LEFT JOIN Card k ON k.CardSN = ri.CardSN LEFT JOIN CarDetail c ON c.TagId = k.TagId LEFT JOIN CarType ct ON ct.Id = c.CarType
    LEFT JOIN Party p ON p.Id = c.PartyId LEFT JOIN PartyType pt ON pt.Id = p.PartyType
WHERE (@Start_Date IS NULL OR ri.EntryDate >= @Start_Date) AND (@End_Date IS NULL OR ri.EntryDate <= @End_Date)
    AND (IFNULL(@LicenseNumber, '') = '' OR instr(',' || @LicenseNumber || ',', ',' || c.LicenseNumber || ',') > 0)
    AND (IFNULL(@AgentCodes, '') = '' OR instr(',' || @AgentCodes || ',', ',' || c.PartyId || ',') > 0)
    AND (IFNULL(@BrachCodes, '') = '' OR instr(',' || @BrachCodes || ',', ',' || ts.SiteCode || ',') > 0)
    AND (IFNULL(@CarTyps, '') = '' OR instr(',' || @CarTyps || ',', ',' || c.CarType || ',') > 0)
    AND (IFNULL(@part_typs, '') = '' OR instr(',' || @part_typs || ',', ',' || p.PartyType || ',') > 0)
    AND (@User_Id IS NULL OR ts.SiteCode IN (SELECT Site_Code FROM UserMap WHERE User_Id = @User_Id))
ORDER BY ri.EntryDate
GO
CREATE PROCEDURE [dbo].[SP_GetPartyTimeUsage] @Start_Date DATETIME, @End_Date DATETIME, @LicenseNumber VARCHAR(MAX), @AgentCodes VARCHAR(MAX),
    @BrachCodes VARCHAR(MAX), @CarTyps VARCHAR(MAX), @part_typs VARCHAR(MAX), @ASC_Flag CHAR(1), @Lenght INT, @User_Id INT AS
SELECT p.Name AS PartyName, p.PartyType, pt.Name AS PartyTyp_Name, MIN(u.TimeUsageSec) AS MinTimeUsageSec, MAX(u.TimeUsageSec) AS MaxTimeUsageSec
FROM Party p JOIN PartyType pt ON pt.Id = p.PartyType
    LEFT JOIN (SELECT c.PartyId, ts.TimeUsageSec FROM TransactionSummary ts JOIN TransactionRaw ri ON ri.Id = ts.CheckInId
        JOIN Card k ON k.CardSN = ri.CardSN JOIN CarDetail c ON c.TagId = k.TagId
        WHERE (@Start_Date IS NULL OR ri.EntryDate >= @Start_Date) AND (@End_Date IS NULL OR ri.EntryDate <= @End_Date)
            AND (IFNULL(@LicenseNumber, '') = '' OR instr(',' || @LicenseNumber || ',', ',' || c.LicenseNumber || ',') > 0)
            AND (IFNULL(@BrachCodes, '') = '' OR instr(',' || @BrachCodes || ',', ',' || ts.SiteCode || ',') > 0)
            AND (IFNULL(@CarTyps, '') = '' OR instr(',' || @CarTyps || ',', ',' || c.CarType || ',') > 0)
            AND (@User_Id IS NULL OR ts.SiteCode IN (SELECT Site_Code FROM UserMap WHERE User_Id = @User_Id))) u ON u.PartyId = p.Id
WHERE (IFNULL(@AgentCodes, '') = '' OR instr(',' || @AgentCodes || ',', ',' || p.Id || ',') > 0)
    AND (IFNULL(@part_typs, '') = '' OR instr(',' || @part_typs || ',', ',' || p.PartyType || ',') > 0)
GROUP BY p.Id, p.Name, p.PartyType, pt.Name
ORDER BY CASE WHEN @ASC_Flag = 'A' THEN MAX(u.TimeUsageSec) END, CASE WHEN @ASC_Flag = 'A' THEN NULL ELSE MAX(u.TimeUsageSec) END DESC
LIMIT IFNULL(@Lenght, -1)
GO
CREATE PROCEDURE [dbo].[SP_GetPartyTypTimeUsage] @StartDate DATETIME, @EndDate DATETIME, @partyTyp VARCHAR(MAX), @BrachCodes VARCHAR(MAX), @User_Id INT AS
SELECT pt.Id, pt.Name AS TypeName, ROUND(AVG(u.TimeUsageSec) / 3600.0, 2) AS TimeUsage
FROM PartyType pt
    LEFT JOIN (SELECT p.PartyType, ts.TimeUsageSec FROM TransactionSummary ts JOIN TransactionRaw ri ON ri.Id = ts.CheckInId
        JOIN Card k ON k.CardSN = ri.CardSN JOIN CarDetail c ON c.TagId = k.TagId JOIN Party p ON p.Id = c.PartyId
        WHERE (@StartDate IS NULL OR ri.EntryDate >= @StartDate) AND (@EndDate IS NULL OR ri.EntryDate <= @EndDate)
            AND (IFNULL(@BrachCodes, '') = '' OR instr(',' || @BrachCodes || ',', ',' || ts.SiteCode || ',') > 0)
            AND (@User_Id IS NULL OR ts.SiteCode IN (SELECT Site_Code FROM UserMap WHERE User_Id = @User_Id))) u ON u.PartyType = pt.Id
WHERE (IFNULL(@partyTyp, '') = '' OR instr(',' || @partyTyp || ',', ',' || pt.Id || ',') > 0)
GROUP BY pt.Id, pt.Name
ORDER BY pt.Id
GO
CREATE PROCEDURE [dbo].[SP_GetSiteTimeUsage] @Start_Date DATETIME, @End_Date DATETIME, @LicenseNumber VARCHAR(MAX), @AgentCodes VARCHAR(MAX),
    @BrachCodes VARCHAR(MAX), @CarTyps VARCHAR(MAX), @part_typs VARCHAR(MAX), @ASC_Flag CHAR(1), @Lenght INT, @User_Id INT AS
SELECT ts.SiteCode AS Site_Code, ROUND(AVG(ts.TimeUsageSec), 2) AS TimeUsageSec, s.Name AS Site_Name, date(ri.EntryDate) AS EntryDate,
    c.LicenseNumber, c.FullLicense, ct.Name AS Cartyp_Name, c.CarType, p.PartyType AS Party_Type, pt.Name AS Party_Type_Name, p.Id AS Party_Id, p.Name AS Party_Name
FROM TransactionSummary ts JOIN TransactionRaw ri ON ri.Id = ts.CheckInId JOIN Card k ON k.CardSN = ri.CardSN JOIN CarDetail c ON c.TagId = k.TagId
    LEFT JOIN Site s ON s.Code = ts.SiteCode LEFT JOIN CarType ct ON ct.Id = c.CarType
    LEFT JOIN Party p ON p.Id = c.PartyId LEFT JOIN PartyType pt ON pt.Id = p.PartyType
WHERE (@Start_Date IS NULL OR ri.EntryDate >= @Start_Date) AND (@End_Date IS NULL OR ri.EntryDate <= @End_Date)
    AND (IFNULL(@LicenseNumber, '') = '' OR instr(',' || @LicenseNumber || ',', ',' || c.LicenseNumber || ',') > 0)
    AND (IFNULL(@AgentCodes, '') = '' OR instr(',' || @AgentCodes || ',', ',' || c.PartyId || ',') > 0)
    AND (IFNULL(@BrachCodes, '') = '' OR instr(',' || @BrachCodes || ',', ',' || ts.SiteCode || ',') > 0)
    AND (IFNULL(@CarTyps, '') = '' OR instr(',' || @CarTyps || ',', ',' || c.CarType || ',') > 0)
    AND (IFNULL(@part_typs, '') = '' OR instr(',' || @part_typs || ',', ',' || p.PartyType || ',') > 0)
    AND (@User_Id IS NULL OR ts.SiteCode IN (SELECT Site_Code FROM UserMap WHERE User_Id = @User_Id))
GROUP BY ts.SiteCode, date(ri.EntryDate), c.TagId
ORDER BY CASE WHEN @ASC_Flag = 'A' THEN AVG(ts.TimeUsageSec) END, CASE WHEN @ASC_Flag = 'A' THEN NULL ELSE AVG(ts.TimeUsageSec) END DESC
LIMIT IFNULL(@Lenght, -1)
GO
CREATE PROCEDURE [dbo].[SP_GetParkingLog] @Start_Date DATETIME, @End_Date DATETIME, @LicenseNumber VARCHAR(MAX), @AgentCodes VARCHAR(MAX),
    @BrachCodes VARCHAR(MAX), @CarTyps VARCHAR(MAX), @part_typs VARCHAR(MAX), @User_Id INT, @Status VARCHAR(MAX) AS
SELECT c.LicenseNumber, c.FullLicense, r.EntryDate AS EntryIN, k.TagId, c.CarType, ct.Name AS Car_Typ_Name, c.PartyId, p.Name AS Party_Name,
    c.State_Code, st.Name AS State_Name, st.ShortName AS State_ShortName, sn.Site_Code, s.Name AS Site_Name, r.CardSN, k.IssueDate,
    p.PartyType AS PartyType_Id, pt.Name AS PartyType_Name, CASE WHEN ts.Id IS NULL THEN 'IN' ELSE 'OUT' END AS Flag,
    ro.EntryDate AS EntryOut, ts.TimeUsageSec AS TimeUse, ts.RelationItype AS Remark
FROM TransactionRaw r JOIN Card k ON k.CardSN = r.CardSN JOIN CarDetail c ON c.TagId = k.TagId
    LEFT JOIN Station sn ON sn.Id = r.StationId LEFT JOIN Site s ON s.Code = sn.Site_Code
    LEFT JOIN CarType ct ON ct.Id = c.CarType LEFT JOIN Party p ON p.Id = c.PartyId LEFT JOIN PartyType pt ON pt.Id = p.PartyType
    LEFT JOIN State st ON st.Code = c.State_Code
    LEFT JOIN TransactionSummary ts ON ts.CheckInId = r.Id LEFT JOIN TransactionRaw ro ON ro.Id = ts.CheckOutId
WHERE r.Flag = 'IN' AND (@Start_Date IS NULL OR r.EntryDate >= @Start_Date) AND (@End_Date IS NULL OR r.EntryDate <= @End_Date)
    AND (IFNULL(@LicenseNumber, '') = '' OR instr(',' || @LicenseNumber || ',', ',' || c.LicenseNumber || ',') > 0)
    AND (IFNULL(@AgentCodes, '') = '' OR instr(',' || @AgentCodes || ',', ',' || c.PartyId || ',') > 0)
    AND (IFNULL(@BrachCodes, '') = '' OR instr(',' || @BrachCodes || ',', ',' || sn.Site_Code || ',') > 0)
    AND (IFNULL(@CarTyps, '') = '' OR instr(',' || @CarTyps || ',', ',' || c.CarType || ',') > 0)
    AND (IFNULL(@part_typs, '') = '' OR instr(',' || @part_typs || ',', ',' || p.PartyType || ',') > 0)
    AND (@User_Id IS NULL OR sn.Site_Code IN (SELECT Site_Code FROM UserMap WHERE User_Id = @User_Id))
    AND (IFNULL(@Status, '') = '' OR instr(',' || @Status || ',', ',' || CASE WHEN ts.Id IS NULL THEN 'IN' ELSE 'OUT' END || ',') > 0)
ORDER BY r.EntryDate
GO
