/*
 * Maps the CarServer database for LINQ to SQL and adds the account, login, site-assignment and
 * reporting operations built on it. Every constructor shares one attribute-based mapping (unless
 * the caller passes its own) and then calls OnCreated, which raises the command timeout. The table
 * properties hand out queryable tables, the stored-procedure wrappers run reports, and the helper
 * methods read or change rows through those tables. Password storage and checking go through
 * ComputePasswordHash, IsPasswordHashOf and RandomBytes, and logins record a UserLogInSession.
 * Inserts, deletes and edits queued on the context reach the database only when SubmitChanges
 * runs, so many helpers also submit any other pending changes.
 */
namespace FendaNo
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Linq;
    using System.Linq.Expressions;
    using System;

	/// <summary>
	/// A unit of work: entities read through one instance are change-tracked by it, so edits made
	/// to them after a query are written by that same instance's next SubmitChanges.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="CarServer")]
	public class FendaNoContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Static, so every context built by the first three constructors reuses one mapping model
		/// read from the entity attributes instead of building a new one per instance.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    public FendaNoContext() : 
            base(global::FendaNo.Properties.Settings.Default.CarServerConnectionString, mappingSource)
    {
				// Each constructor ends with OnCreated, so the command timeout applies however the
				// context was created.
				OnCreated();
    }

    public FendaNoContext(string connection) : 
            base(connection, mappingSource)
    {
				OnCreated();
    }

    public FendaNoContext(System.Data.IDbConnection connection) : 
            base(connection, mappingSource)
    {
				OnCreated();
    }

    /// <summary>
    /// The parameter shadows the static field, so the caller's mapping source is used instead of
    /// the shared one.
    /// </summary>
    public FendaNoContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
            base(connection, mappingSource)
    {
				OnCreated();
    }

    public FendaNoContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
            base(connection, mappingSource)
    {
				OnCreated();
    }
    
        /// <summary>
        /// GetTable returns a queryable table without contacting the database; SQL runs only when a
        /// query over it is enumerated.
        /// </summary>
        public System.Data.Linq.Table<View_UserInfo> View_UserInfos
        {
            get
            {
                return this.GetTable<View_UserInfo>();
            }
        }
        
        public System.Data.Linq.Table<View_UserLogIn> View_UserLogIns
        {
            get
            {
                return this.GetTable<View_UserLogIn>();
            }
        }
        
        public System.Data.Linq.Table<Card> Cards
        {
            get
            {
                return this.GetTable<Card>();
            }
        }
        
        public System.Data.Linq.Table<UserMap> UserMaps
        {
            get
            {
                return this.GetTable<UserMap>();
            }
        }
        
        public System.Data.Linq.Table<CarDetail> CarDetails
        {
            get
            {
                return this.GetTable<CarDetail>();
            }
        }
        
        public System.Data.Linq.Table<CarType> CarTypes
        {
            get
            {
                return this.GetTable<CarType>();
            }
        }
        
        public System.Data.Linq.Table<DEF_FlagType> DEF_FlagTypes
        {
            get
            {
                return this.GetTable<DEF_FlagType>();
            }
        }
        
        public System.Data.Linq.Table<DEF_RelationType> DEF_RelationTypes
        {
            get
            {
                return this.GetTable<DEF_RelationType>();
            }
        }
        
        public System.Data.Linq.Table<MUser> MUsers
        {
            get
            {
                return this.GetTable<MUser>();
            }
        }
        
        public System.Data.Linq.Table<MUserType> MUserTypes
        {
            get
            {
                return this.GetTable<MUserType>();
            }
        }
        
        public System.Data.Linq.Table<Party> Parties
        {
            get
            {
                return this.GetTable<Party>();
            }
        }
        
        public System.Data.Linq.Table<PartyType> PartyTypes
        {
            get
            {
                return this.GetTable<PartyType>();
            }
        }
        
        public System.Data.Linq.Table<Site> Sites
        {
            get
            {
                return this.GetTable<Site>();
            }
        }
        
        public System.Data.Linq.Table<State> States
        {
            get
            {
                return this.GetTable<State>();
            }
        }
        
        public System.Data.Linq.Table<Station> Stations
        {
            get
            {
                return this.GetTable<Station>();
            }
        }
        
        public System.Data.Linq.Table<SummaryRule> SummaryRules
        {
            get
            {
                return this.GetTable<SummaryRule>();
            }
        }
        
        public System.Data.Linq.Table<SystemInfo> SystemInfos
        {
            get
            {
                return this.GetTable<SystemInfo>();
            }
        }
        
        public System.Data.Linq.Table<TransactionHeader> TransactionHeaders
        {
            get
            {
                return this.GetTable<TransactionHeader>();
            }
        }
        
        public System.Data.Linq.Table<TransactionRaw> TransactionRaws
        {
            get
            {
                return this.GetTable<TransactionRaw>();
            }
        }
        
        public System.Data.Linq.Table<TransactionSummary> TransactionSummaries
        {
            get
            {
                return this.GetTable<TransactionSummary>();
            }
        }
        
        public System.Data.Linq.Table<UserLogInSession> UserLogInSessions
        {
            get
            {
                return this.GetTable<UserLogInSession>();
            }
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.Sp_GetUserLogin")]
        public ISingleResult<Sp_GetUserLoginResult> Sp_GetUserLogin([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Start_Date", DbType="DateTime")] System.Nullable<System.DateTime> start_Date, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="End_Date", DbType="DateTime")] System.Nullable<System.DateTime> end_Date)
        {
            // ExecuteMethodCall reads the Function and Parameter attributes of this method through
            // reflection and passes the arguments by position, so their order here must match the
            // declared parameter order. A null argument is sent as a database NULL.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), start_Date, end_Date);
            // The returned result is read lazily from the database and can be enumerated only
            // once; callers that need it twice must copy it first, for example with ToList.
            return ((ISingleResult<Sp_GetUserLoginResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.SP_GetCarRegisLog")]
        public ISingleResult<SP_GetCarRegisLogResult> SP_GetCarRegisLog([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Start_Date", DbType="DateTime")] System.Nullable<System.DateTime> start_Date, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="End_Date", DbType="DateTime")] System.Nullable<System.DateTime> end_Date, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LicenseNumber", DbType="VarChar(MAX)")] string licenseNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AgentCodes", DbType="VarChar(MAX)")] string agentCodes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BrachCodes", DbType="VarChar(MAX)")] string brachCodes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CarTyps", DbType="VarChar(MAX)")] string carTyps, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="User_Id", DbType="Int")] System.Nullable<int> user_Id)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), start_Date, end_Date, licenseNumber, agentCodes, brachCodes, carTyps, user_Id);
            return ((ISingleResult<SP_GetCarRegisLogResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// The part_typs parameter has no Name in its attribute, so the C# parameter name is used
        /// as the procedure parameter name.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.SP_GetParkingByStation")]
        public ISingleResult<SP_GetParkingByStationResult> SP_GetParkingByStation([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Start_Date", DbType="DateTime")] System.Nullable<System.DateTime> start_Date, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="End_Date", DbType="DateTime")] System.Nullable<System.DateTime> end_Date, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LicenseNumber", DbType="VarChar(MAX)")] string licenseNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AgentCodes", DbType="VarChar(MAX)")] string agentCodes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BrachCodes", DbType="VarChar(MAX)")] string brachCodes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CarTyps", DbType="VarChar(MAX)")] string carTyps, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(MAX)")] string part_typs, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="User_Id", DbType="Int")] System.Nullable<int> user_Id)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), start_Date, end_Date, licenseNumber, agentCodes, brachCodes, carTyps, part_typs, user_Id);
            return ((ISingleResult<SP_GetParkingByStationResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.SP_GetPartyTimeUsage")]
        public ISingleResult<SP_GetPartyTimeUsageResult> SP_GetPartyTimeUsage([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Start_Date", DbType="DateTime")] System.Nullable<System.DateTime> start_Date, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="End_Date", DbType="DateTime")] System.Nullable<System.DateTime> end_Date, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LicenseNumber", DbType="VarChar(MAX)")] string licenseNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AgentCodes", DbType="VarChar(MAX)")] string agentCodes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BrachCodes", DbType="VarChar(MAX)")] string brachCodes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CarTyps", DbType="VarChar(MAX)")] string carTyps, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(MAX)")] string part_typs, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ASC_Flag", DbType="Char(1)")] System.Nullable<char> aSC_Flag, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Lenght", DbType="Int")] System.Nullable<int> lenght, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="User_Id", DbType="Int")] System.Nullable<int> user_Id)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), start_Date, end_Date, licenseNumber, agentCodes, brachCodes, carTyps, part_typs, aSC_Flag, lenght, user_Id);
            return ((ISingleResult<SP_GetPartyTimeUsageResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// This procedure's parameter names (StartDate, EndDate) differ from the Start_Date and
        /// End_Date used by the other procedures; the Name values must match the procedure's own
        /// parameters exactly.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.SP_GetPartyTypTimeUsage")]
        public ISingleResult<SP_GetPartyTypTimeUsageResult> SP_GetPartyTypTimeUsage([global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartDate", DbType="DateTime")] System.Nullable<System.DateTime> startDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndDate", DbType="DateTime")] System.Nullable<System.DateTime> endDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(MAX)")] string partyTyp, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BrachCodes", DbType="VarChar(MAX)")] string brachCodes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="User_Id", DbType="Int")] System.Nullable<int> user_Id)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), startDate, endDate, partyTyp, brachCodes, user_Id);
            return ((ISingleResult<SP_GetPartyTypTimeUsageResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.SP_GetSiteTimeUsage")]
        public ISingleResult<SP_GetSiteTimeUsageResult> SP_GetSiteTimeUsage([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Start_Date", DbType="DateTime")] System.Nullable<System.DateTime> start_Date, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="End_Date", DbType="DateTime")] System.Nullable<System.DateTime> end_Date, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LicenseNumber", DbType="VarChar(MAX)")] string licenseNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AgentCodes", DbType="VarChar(MAX)")] string agentCodes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BrachCodes", DbType="VarChar(MAX)")] string brachCodes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CarTyps", DbType="VarChar(MAX)")] string carTyps, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(MAX)")] string part_typs, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ASC_Flag", DbType="Char(1)")] System.Nullable<char> aSC_Flag, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Lenght", DbType="Int")] System.Nullable<int> lenght, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="User_Id", DbType="Int")] System.Nullable<int> user_Id)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), start_Date, end_Date, licenseNumber, agentCodes, brachCodes, carTyps, part_typs, aSC_Flag, lenght, user_Id);
            return ((ISingleResult<SP_GetSiteTimeUsageResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// The trailing Status argument sits after User_Id here, unlike the other wrappers, and the
        /// argument list below keeps that same order.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.SP_GetParkingLog")]
        public ISingleResult<SP_GetParkingLogResult> SP_GetParkingLog([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Start_Date", DbType="DateTime")] System.Nullable<System.DateTime> start_Date, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="End_Date", DbType="DateTime")] System.Nullable<System.DateTime> end_Date, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LicenseNumber", DbType="VarChar(MAX)")] string licenseNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AgentCodes", DbType="VarChar(MAX)")] string agentCodes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BrachCodes", DbType="VarChar(MAX)")] string brachCodes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CarTyps", DbType="VarChar(MAX)")] string carTyps, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(MAX)")] string part_typs, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="User_Id", DbType="Int")] System.Nullable<int> user_Id, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Status", DbType="VarChar(MAX)")] string status)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), start_Date, end_Date, licenseNumber, agentCodes, brachCodes, carTyps, part_typs, user_Id, status);
            return ((ISingleResult<SP_GetParkingLogResult>)(result.ReturnValue));
        }

        private void OnCreated()
        {
            // The value is in seconds, so each command, stored-procedure reports included, may run
            // for up to one hour before it times out.
            this.CommandTimeout = 3600;
        }

        /// <summary>
        /// Same as the other table properties: a lazy, queryable view of the UserAuthen rows.
        /// </summary>
        public Table<UserAuthen> UserAuthens
        {
            get
            {
                return GetTable<UserAuthen>();
            }
        }

        public List<CarInfo> GetCars()
        {
            // Distinct is applied to the projected pair in SQL: two CarDetail rows with the same
            // LicenseNumber and FullLicense become one CarInfo, while the same LicenseNumber with
            // two different FullLicense values gives two entries, both sorted by LicenseNumber.
            return (from t in this.CarDetails
                    select new CarInfo() { LicenseNumber = t.LicenseNumber, FullLicense = t.FullLicense }
                        ).Distinct().OrderBy(t => t.LicenseNumber).ToList();
        }

        public List<CarType> GetCarTyps()
        {
            // Loads the whole table into memory, ordered by Id.
            return (from t in this.CarTypes.OrderBy(t => t.Id)
                    select t).ToList();
        }

        public List<Party> GetAgents()
        {
            return (from t in this.Parties.OrderBy(t => t.Id)
                    select t).ToList();
        }
        public List<MUserType> GetUserLevel()
        {
            return (from t in this.MUserTypes.OrderBy(t => t.Id)
                    select t).ToList();
        }

        public List<MUserEx> GetMUsers()
        {
            // An inner join, so a user whose UserType matches no MUserType Id is left out of the
            // list. The stored password hash is copied into each result.
            return (from t in this.MUsers
                    join l in this.MUserTypes on t.UserType equals l.Id
                    orderby t.Id
                    select new MUserEx
                            { C_Date = t.C_Date,Display=t.Display
                                ,Id=t.Id
                                ,LastName=t.LastName
                                ,UserType=t.UserType
                                ,LevelName=l.Name
                                ,Name=t.Name
                                ,Password = t.Password
                                ,UserName = t.UserName}).ToList();
        }

        public bool CreateUser(MUser muser)
        {
            // An empty or null user name or password is rejected before anything is hashed or
            // queued.
            if (string.IsNullOrEmpty(muser.UserName)||string.IsNullOrEmpty(muser.Password))
            {
                return false;
            }
            try
            {
                var password = muser.Password;
                // Stores "iterations:salt:hash" using a fresh 16-byte salt and the current
                // iteration count, so two users with the same password get different stored
                // strings.
                string passhash = this.ComputePasswordHash(password, this.RandomBytes(16), PasswordIterations);
                // The caller's object is changed in place: after this call its Password holds the
                // hash, not the plain text.
                muser.Password = passhash;
                // Lower-casing on create matches the lower-cased comparisons used by Authenticate
                // and IsUserNameDupicate.
                muser.UserName = muser.UserName.ToLower();
                muser.C_Date = DateTime.Now;
                this.MUsers.InsertOnSubmit(muser);
                // Any exception from hashing or submitting is turned into a false return, so the
                // caller gets no detail about the failure.
                this.SubmitChanges(ConflictMode.ContinueOnConflict);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public MUser Authenticate(string username, string password, string SessionID, string ipAddress)
        {
            try
            {
                // Builds the older stored format: for password "abc" and user "Bob" the hashed
                // text is "abc|bob", and its SHA256 digest is Base64-encoded below.
                string saltedPassword = password + "|" + username.ToLower();
                byte[] hashSaltedPass = this.ComputeHash(saltedPassword, "SHA256");
                string passwordHash = Convert.ToBase64String(hashSaltedPass);
                // The user-name filter runs in SQL; AsEnumerable moves the password test into
                // memory because IsPasswordHashOf cannot be translated to SQL. A row matches if it
                // holds either the older SHA256 form or a PBKDF2 string for this password.
                MUser muser = MUsers.Where(m => m.UserName.ToLower() == username.ToLower()).AsEnumerable()
                    .Where(m => m.Password == passwordHash || this.IsPasswordHashOf(m.Password, password)).FirstOrDefault();
                if (muser != null)
                {
                    // A match on the older format is upgraded to a salted PBKDF2 string; the
                    // change is tracked and written by the same SubmitChanges as the session row.
                    if (muser.Password == passwordHash)
                    {
                        muser.Password = this.ComputePasswordHash(password, this.RandomBytes(16), PasswordIterations);
                    }
                    // A successful login always adds a session row with the caller's session id
                    // and address; a failed one adds nothing and returns null.
                    this.UserLogInSessions.InsertOnSubmit(new UserLogInSession()
                    {
                        LogDateTime = DateTime.Now,
                        LogIPAddress = ipAddress,
                        Session_ID = SessionID,
                        User_ID = muser.Id
                    });
                    this.SubmitChanges(ConflictMode.ContinueOnConflict);
                }
                return muser;
            }
            catch
            {
                // Exceptions are rethrown as they are, so a malformed stored hash (bad Base64 salt
                // or iteration count) surfaces to the caller; a null username also throws at
                // ToLower.
                throw;
            }
    }

        public void CreateUserAuthenKey(UserAuthen authenkey)
        {
            try
            {
                this.UserAuthens.InsertOnSubmit(authenkey);
                // Setting ExpireDate after InsertOnSubmit still takes effect, because values are
                // read when SubmitChanges runs. The caller must set RequestDate, since expiry is
                // counted from it: a request at 10:00 expires at 10:15.
                authenkey.ExpireDate = authenkey.RequestDate.AddMinutes(15);
                this.SubmitChanges();
            }
            catch
            {
                throw;
            }
        }

        public MUser AuthencateUserADResponse(UserAuthen userAuthen,string sessionID)
        {
            try
            {
                // Matches the name with SQL equality, so whether case matters depends on the
                // column's collation, unlike the lower-cased comparisons elsewhere.
                MUser muser = this.MUsers.Where(m => m.UserName.Equals(userAuthen.User_Name)).FirstOrDefault();
                if (muser == null)
                {
                    // A first-time user is created with UserType 2 and an empty password, so the
                    // password check in Authenticate can never match this account.
                    muser = new MUser()
                    {
                        C_Date = DateTime.Now,
                        Display = userAuthen.User_Name,
                        LastName = string.Empty,
                        Password = string.Empty,
                        Name = userAuthen.User_Name,
                        UserName = userAuthen.User_Name,
                        UserType = 2,
                        Id=0
                    };
                    this.MUsers.InsertOnSubmit(muser);
                    // The new user is saved in its own SubmitChanges before the session row is
                    // queued, so the session's User_ID is taken from the user after it has been
                    // written.
                    this.SubmitChanges(ConflictMode.ContinueOnConflict);
                }

                this.UserLogInSessions.InsertOnSubmit(new UserLogInSession()
                {
                    LogDateTime = DateTime.Now,
                    LogIPAddress = System.Web.HttpContext.Current.Request.UserHostAddress,
                    Session_ID = sessionID,
                    User_ID = muser.Id
                });
                this.SubmitChanges(ConflictMode.ContinueOnConflict);
                return muser;
            }
            catch
            {
                // Any failure, including one after the user row was already saved, is reported
                // only as a null result.
                return null;
            }

        }

        public bool IsUserNameDupicate(string username)
        {
            // Compares lower-cased names in the query, so "Bob" and "bob" count as the same user.
            return this.MUsers.Where(mus => mus.UserName.ToLower().Equals(username.ToLower())).FirstOrDefault() != null;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the text. The algorithm name is matched case-insensitively,
        /// and a null or unrecognised name falls back to MD5; "MD5" itself also lands in the
        /// default branch.
        /// </summary>
        internal byte[] ComputeHash(string plainText, string hashAlgorithm)
        {
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            if (hashAlgorithm == null)
            {
                hashAlgorithm = "";
            }

            System.Security.Cryptography.HashAlgorithm hash;

            switch (hashAlgorithm.ToUpper())
            {
                case "SHA1":
                    hash = new System.Security.Cryptography.SHA1Managed();
                    break;

                case "SHA256":
                    hash = new System.Security.Cryptography.SHA256Managed();
                    break;

                case "SHA384":
                    hash = new System.Security.Cryptography.SHA384Managed();
                    break;

                case "SHA512":
                    hash = new System.Security.Cryptography.SHA512Managed();
                    break;

                default:
                    hash = new System.Security.Cryptography.MD5CryptoServiceProvider();
                    break;
            }

            return hash.ComputeHash(plainTextBytes);

        }

        /// <summary>
        /// Each stored hash records its own iteration count, so changing this constant affects only
        /// hashes created afterwards; existing ones still verify with the count they hold.
        /// </summary>
        private const int PasswordIterations = 100000;

        /// <summary>
        /// Password hash as stored in MUser.Password: "iterations:salt:hash", PBKDF2 (SHA256)
        /// of the password with a random salt. Older rows hold the SHA256 of "password|username".
        /// </summary>
        internal string ComputePasswordHash(string password, byte[] salt, int iterations)
        {
            // Derives 32 bytes, so the result looks like "100000:" followed by a 24-character
            // Base64 salt (16 bytes), a colon, and a 44-character Base64 hash.
            byte[] hash = new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt, iterations, System.Security.Cryptography.HashAlgorithmName.SHA256).GetBytes(32);
            return iterations + ":" + Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(hash);
        }

        internal bool IsPasswordHashOf(string storedHash, string password)
        {
            // The stored string must have exactly three colon-separated parts: iterations, Base64
            // salt, Base64 hash.
            string[] parts = storedHash.Split(':');
            // Recomputes with the stored salt and iteration count and compares the whole string. A
            // non-numeric count or invalid Base64 salt throws rather than returning false.
            return parts.Length == 3 && ComputePasswordHash(password, Convert.FromBase64String(parts[1]), int.Parse(parts[0])) == storedHash;
        }

        internal byte[] RandomBytes(int count)
        {
            byte[] bytes = new byte[count];
            // Filled from the cryptographic random number generator, which is what makes the salts
            // and token suffixes unpredictable.
            new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(bytes);
            return bytes;
        }

        public bool IsValidEmailAddress(string sEmail)
        {
            if (sEmail == null)
            {
                return false;
            }

            int nFirstAT = sEmail.IndexOf('@');
            int nLastAT = sEmail.LastIndexOf('@');

            if ((nFirstAT > 0) && (nLastAT == nFirstAT) &&
                (nFirstAT < (sEmail.Length - 1)))
            {
                return System.Text.RegularExpressions.Regex.IsMatch(sEmail, @"^([\w.+-]*\w)@(\w+)(\.\w+)+\z");
            }
            else
            {
                return false;
            }
        }

        public List<Site> GetSites()
        {
            // Loads every Site row.
            return this.Sites.ToList();
        }

        public List<State> GetStates()
        {
            return this.States.ToList();
        }

        public string GetToken(string sessionID, string username, string sysid)
        {
            string combinedText;
            System.DateTime timeNow = System.DateTime.Now;
            // Joins date, time, user name, system id, session id and 16 random bytes, so two calls
            // in the same second for the same session still give different tokens.
            combinedText = timeNow.ToString("yyyyMMdd")+"|" +
                timeNow.ToString("HHmmss") + "|" +
                username + "|" +
                sysid + "|" +
                sessionID + "|" +
                Convert.ToBase64String(RandomBytes(16));
            var hashtxt = ComputeHash(combinedText, "MD5");
            // Renders the 16-byte MD5 digest as 32 lower-case hex characters with the dashes
            // removed.
            return BitConverter.ToString(hashtxt).Replace("-","").ToLower();
        }
        
        public string GetToken2(string sessionID, string username, string sysid)
        {
            string combinedText;
            System.DateTime timeNow = System.DateTime.Now;
            // The only difference from GetToken: the timestamp in the hashed text is one minute
            // ahead of the current time.
            timeNow = timeNow.AddMinutes(1);
            combinedText = timeNow.ToString("yyyyMMdd") + "|" +
                timeNow.ToString("HHmmss") + "|" +
                username + "|" +
                sysid + "|" +
                sessionID + "|" +
                Convert.ToBase64String(RandomBytes(16));
            var hashtxt = ComputeHash(combinedText, "MD5");
            return BitConverter.ToString(hashtxt).Replace("-", "").ToLower();
        }

        protected string GetComputeHash(String plainText)
        {
            byte[] bytValue = System.Text.Encoding.UTF8.GetBytes(plainText);
            // Returns the Base64 SHA256 digest of the UTF-8 text, the same encoding Authenticate
            // uses for the older password format.
            System.Security.Cryptography.HashAlgorithm hashProvider = new System.Security.Cryptography.SHA256Managed(); 
            byte[] bytHash = hashProvider.ComputeHash(bytValue);
            return Convert.ToBase64String(bytHash);
        }

        public MUserEx FindUserById(int user_id)
        {
            // Uses the same inner join as GetMUsers, so an unknown id or a user whose type has no
            // MUserType row both return null.
            return (from t in this.MUsers
                    join l in this.MUserTypes on t.UserType equals l.Id
                    where t.Id == user_id
                    select new MUserEx
                            {
                                C_Date = t.C_Date,
                                Display = t.Display
                                ,
                                Id = t.Id
                                ,
                                LastName = t.LastName
                                ,
                                UserType = t.UserType
                                ,
                                LevelName = l.Name
                                ,
                                Name = t.Name
                                ,
                                Password = t.Password
                                ,
                                UserName = t.UserName
                            }).FirstOrDefault();
        }

        public SiteEx FindSiteById(string sit_code)
        {
            // Returns null when no site has that code; the result is marked unselected.
            return (from t in this.Sites
                    where t.Code == sit_code
                    select new SiteEx()
                            { Code=t.Code
                            , Name = t.Name
                            ,Selected=false
                            }).FirstOrDefault();
        }

        public List<SiteEx> GetUserSiteMaps(int user_id)
        {
            // Only sites linked to the user through UserMaps are returned, each marked Selected.
            return (from m in this.Sites
                    join u in this.UserMaps on m.Code equals u.Site_Code
                    where u.User_Id==user_id
                    select new SiteEx()
                            {
                                Code = m.Code
                                , Name = m.Name
                                ,Selected=true
                    }).ToList();
        }

        public void AddUserSitMap(int user_id,Site site)
        {
            // Adds the link without checking for an existing one and saves at once, so calling it
            // twice creates two UserMap rows.
            this.UserMaps.InsertOnSubmit(new UserMap()
            {
                C_Date=DateTime.Now,
                User_Id=user_id,
                Site_Code = site.Code
            });
            this.SubmitChanges();
        }

        public void RemoveUserSitMap(int user_id, Site site)
        {
            IQueryable<UserMap> usermap 
                = this.UserMaps.Where(m => m.Site_Code == site.Code
                                            && m.User_Id == user_id);
            // Count runs one query, and DeleteAllOnSubmit enumerates the same query again to load
            // the rows it deletes.
            if (usermap.Count() > 0)
            {
                this.UserMaps.DeleteAllOnSubmit(usermap);
            }
            
            // Submits even when nothing matched, which also writes any other changes pending on
            // this context.
            this.SubmitChanges();
        }

        public void ChangeUserLevel(int usr_id,int level)
        {
            // An unknown user id changes nothing and raises no error.
            MUser user = this.MUsers.Where(t => t.Id == usr_id).FirstOrDefault();
            if (user != null)
            {
                user.UserType = level;
                this.SubmitChanges();
            }
        }

        /// <summary>
        /// Find user authentication within 2 minutes of the requested time
        /// and whose authentication key has not expired
        /// </summary>
        public UserAuthen FindUserAuthen(string key)
        {
            // With the 15-minute expiry set in CreateUserAuthenKey, the two-minute window on
            // RequestDate is the tighter limit: a key requested three minutes ago is rejected
            // though not yet expired.
            return this.UserAuthens
                .Where(t => t.AuthenKey.Equals(key) 
                            && t.RequestDate>=DateTime.Now.AddMinutes(-2) 
                            && t.RequestDate <= DateTime.Now.AddMinutes(2)  
                            && t.ExpireDate >= DateTime.Now
                            ).FirstOrDefault();
        }
}
}
