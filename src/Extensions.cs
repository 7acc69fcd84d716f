/*
 * Defines plain data shapes. Two classes map their private fields with LINQ to SQL ColumnAttribute
 * so that query results can be materialized into them column by column. Four small classes extend
 * or pair values for use elsewhere. The mapped classes have no TableAttribute, so they describe
 * result rows rather than an updatable table, and their setters raise no change events, so nothing
 * here tracks edits. Every mapped property follows one pattern: a backing field named in Storage,
 * a getter returning it, and a setter that writes only when the value differs.
 */
using System;
using System.Web;

namespace FendaNo
{
    /// <summary>
    /// Row shape for a per-site time usage result: site, entry date, vehicle and party details,
    /// plus a decimal usage amount. Every member is nullable, strings by reference and the rest
    /// through Nullable, so any column may come back null and still fit.
    /// </summary>
    public class SP_GetSiteTimeUsageResult
    {
        /// <summary>
        /// These backing fields are the Storage targets named in the attributes below; renaming one
        /// without updating its Storage string breaks the mapping.
        /// </summary>
        private string _Site_Code;

        private System.Nullable<decimal> _TimeUsageSec;

        private string _Site_Name;

        private System.Nullable<System.DateTime> _EntryDate;

        private string _LicenseNumber;

        private string _FullLicense;

        private string _Cartyp_Name;

        private System.Nullable<int> _CarType;

        private System.Nullable<int> _Party_Type;

        private string _Party_Type_Name;

        private System.Nullable<int> _Party_Id;

        private string _Party_Name;

        /// <summary>
        /// LINQ to SQL builds result objects through a public parameterless constructor before
        /// filling their fields, so this constructor must stay even though it does nothing.
        /// </summary>
        public SP_GetSiteTimeUsageResult()
        {
        }

        /// <summary>
        /// Because Storage names the private field, LINQ to SQL writes loaded values straight into
        /// _Site_Code and skips the setter; any logic added to the setter will not see values
        /// arriving from queries.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Site_Code", DbType="VarChar(5)")]
        public string Site_Code
        {
            get
            {
                return this._Site_Code;
            }
            set
            {
                // String != compares contents, so assigning an equal string leaves the stored
                // reference untouched; with no change events in this class the check has no other
                // effect.
                if ((this._Site_Code != value))
                {
                    this._Site_Code = value;
                }
            }
        }
        /// <summary>
        /// Decimal(16,2) keeps two fractional digits, so a value such as 90.5 reads back as 90.50;
        /// the property is null when the column is null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeUsageSec", DbType="Decimal(16,2)")]
        public System.Nullable<decimal> TimeUsageSec
        {
            get
            {
                return this._TimeUsageSec;
            }
            set
            {
                // This is a lifted comparison on Nullable<decimal>: null against null counts as
                // equal, and null against any number counts as different, so setting null over
                // 5.00 does write.
                if ((this._TimeUsageSec != value))
                {
                    this._TimeUsageSec = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Site_Name", DbType="NVarChar(256)")]
        public string Site_Name
        {
            get
            {
                return this._Site_Name;
            }
            set
            {
                if ((this._Site_Name != value))
                {
                    this._Site_Name = value;
                }
            }
        }

        /// <summary>
        /// The Date column type carries no time of day, so values read back have their time part at
        /// midnight.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntryDate", DbType="Date")]
        public System.Nullable<System.DateTime> EntryDate
        {
            get
            {
                return this._EntryDate;
            }
            set
            {
                if ((this._EntryDate != value))
                {
                    this._EntryDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicenseNumber", DbType="VarChar(10)")]
        public string LicenseNumber
        {
            get
            {
                return this._LicenseNumber;
            }
            set
            {
                if ((this._LicenseNumber != value))
                {
                    this._LicenseNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullLicense", DbType="NVarChar(16)")]
        public string FullLicense
        {
            get
            {
                return this._FullLicense;
            }
            set
            {
                if ((this._FullLicense != value))
                {
                    this._FullLicense = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cartyp_Name", DbType="NVarChar(126)")]
        public string Cartyp_Name
        {
            get
            {
                return this._Cartyp_Name;
            }
            set
            {
                if ((this._Cartyp_Name != value))
                {
                    this._Cartyp_Name = value;
                }
            }
        }

        /// <summary>
        /// CarType holds the numeric code and Cartyp_Name the text beside it; they are separate
        /// columns and nothing here keeps them consistent.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CarType", DbType="Int")]
        public System.Nullable<int> CarType
        {
            get
            {
                return this._CarType;
            }
            set
            {
                if ((this._CarType != value))
                {
                    this._CarType = value;
                }
            }
        }

        /// <summary>
        /// Party_Type, Party_Type_Name, Party_Id and Party_Name follow the same split into numeric
        /// codes and name text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Party_Type", DbType="Int")]
        public System.Nullable<int> Party_Type
        {
            get
            {
                return this._Party_Type;
            }
            set
            {
                if ((this._Party_Type != value))
                {
                    this._Party_Type = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Party_Type_Name", DbType="NVarChar(256)")]
        public string Party_Type_Name
        {
            get
            {
                return this._Party_Type_Name;
            }
            set
            {
                if ((this._Party_Type_Name != value))
                {
                    this._Party_Type_Name = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Party_Id", DbType="Int")]
        public System.Nullable<int> Party_Id
        {
            get
            {
                return this._Party_Id;
            }
            set
            {
                if ((this._Party_Id != value))
                {
                    this._Party_Id = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Party_Name", DbType="NVarChar(128)")]
        public string Party_Name
        {
            get
            {
                return this._Party_Name;
            }
            set
            {
                if ((this._Party_Name != value))
                {
                    this._Party_Name = value;
                }
            }
        }
    }




    /// <summary>
    /// Row shape for a parking log entry: vehicle, tag and card identifiers, party and state
    /// details, site, the entry and optional exit times, and two integer columns. Unlike the time
    /// usage shape, several columns are declared NOT NULL and mapped to non-nullable or
    /// CanBeNull=false members.
    /// </summary>
    public class SP_GetParkingLogResult
    {

        private string _LicenseNumber;

        private string _FullLicense;

        /// <summary>
        /// This non-nullable DateTime field backs EntryIN; every other value-type field in this
        /// class is Nullable.
        /// </summary>
        private System.DateTime _EntryIN;

        private string _TagId;

        private System.Nullable<int> _CarType;

        private string _Car_Typ_Name;

        private System.Nullable<int> _PartyId;

        private string _Party_Name;

        private string _State_Code;

        private string _State_Name;

        private string _State_ShortName;

        private string _Site_Code;

        private string _Site_Name;

        private string _CardSN;

        private System.Nullable<System.DateTime> _IssueDate;

        private System.Nullable<int> _PartyType_Id;

        private string _PartyType_Name;

        private string _Flag;

        private System.Nullable<System.DateTime> _EntryOut;

        private System.Nullable<int> _TimeUse;

        private System.Nullable<int> _Remark;

        public SP_GetParkingLogResult()
        {
        }

        /// <summary>
        /// CanBeNull=false marks the column as never null in the mapping, but the string property
        /// itself can still be assigned null from code, since nothing in the setter rejects it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LicenseNumber", DbType = "VarChar(10) NOT NULL", CanBeNull = false)]
        public string LicenseNumber
        {
            get
            {
                return this._LicenseNumber;
            }
            set
            {
                if ((this._LicenseNumber != value))
                {
                    this._LicenseNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FullLicense", DbType = "NVarChar(16) NOT NULL", CanBeNull = false)]
        public string FullLicense
        {
            get
            {
                return this._FullLicense;
            }
            set
            {
                if ((this._FullLicense != value))
                {
                    this._FullLicense = value;
                }
            }
        }

        /// <summary>
        /// EntryIN is a plain DateTime, not Nullable, matching its NOT NULL column; a fresh
        /// instance holds DateTime.MinValue until a value is loaded or set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EntryIN", DbType = "DateTime NOT NULL")]
        public System.DateTime EntryIN
        {
            get
            {
                return this._EntryIN;
            }
            set
            {
                // DateTime != compares ticks only and ignores Kind, so replacing a local time with
                // a UTC value of the same ticks counts as no change and is not stored.
                if ((this._EntryIN != value))
                {
                    this._EntryIN = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TagId", DbType = "VarChar(10) NOT NULL", CanBeNull = false)]
        public string TagId
        {
            get
            {
                return this._TagId;
            }
            set
            {
                if ((this._TagId != value))
                {
                    this._TagId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CarType", DbType = "Int")]
        public System.Nullable<int> CarType
        {
            get
            {
                return this._CarType;
            }
            set
            {
                if ((this._CarType != value))
                {
                    this._CarType = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Car_Typ_Name", DbType = "NVarChar(126)")]
        public string Car_Typ_Name
        {
            get
            {
                return this._Car_Typ_Name;
            }
            set
            {
                if ((this._Car_Typ_Name != value))
                {
                    this._Car_Typ_Name = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PartyId", DbType = "Int")]
        public System.Nullable<int> PartyId
        {
            get
            {
                return this._PartyId;
            }
            set
            {
                if ((this._PartyId != value))
                {
                    this._PartyId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Party_Name", DbType = "NVarChar(128)")]
        public string Party_Name
        {
            get
            {
                return this._Party_Name;
            }
            set
            {
                if ((this._Party_Name != value))
                {
                    this._Party_Name = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_State_Code", DbType = "VarChar(2)")]
        public string State_Code
        {
            get
            {
                return this._State_Code;
            }
            set
            {
                if ((this._State_Code != value))
                {
                    this._State_Code = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_State_Name", DbType = "NVarChar(128)")]
        public string State_Name
        {
            get
            {
                return this._State_Name;
            }
            set
            {
                if ((this._State_Name != value))
                {
                    this._State_Name = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(2) limits the short name to two characters, the same width as State_Code's
        /// VarChar(2).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_State_ShortName", DbType = "NVarChar(2)")]
        public string State_ShortName
        {
            get
            {
                return this._State_ShortName;
            }
            set
            {
                if ((this._State_ShortName != value))
                {
                    this._State_ShortName = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Site_Code", DbType = "VarChar(2)")]
        public string Site_Code
        {
            get
            {
                return this._Site_Code;
            }
            set
            {
                if ((this._Site_Code != value))
                {
                    this._Site_Code = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Site_Name", DbType = "NVarChar(256)")]
        public string Site_Name
        {
            get
            {
                return this._Site_Name;
            }
            set
            {
                if ((this._Site_Name != value))
                {
                    this._Site_Name = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CardSN", DbType = "VarChar(10)")]
        public string CardSN
        {
            get
            {
                return this._CardSN;
            }
            set
            {
                if ((this._CardSN != value))
                {
                    this._CardSN = value;
                }
            }
        }

        /// <summary>
        /// IssueDate uses the DateTime column type, so unlike EntryDate in the time usage shape it
        /// keeps its time of day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IssueDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> IssueDate
        {
            get
            {
                return this._IssueDate;
            }
            set
            {
                if ((this._IssueDate != value))
                {
                    this._IssueDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PartyType_Id", DbType = "Int")]
        public System.Nullable<int> PartyType_Id
        {
            get
            {
                return this._PartyType_Id;
            }
            set
            {
                if ((this._PartyType_Id != value))
                {
                    this._PartyType_Id = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PartyType_Name", DbType = "NVarChar(256)")]
        public string PartyType_Name
        {
            get
            {
                return this._PartyType_Name;
            }
            set
            {
                if ((this._PartyType_Name != value))
                {
                    this._PartyType_Name = value;
                }
            }
        }

        /// <summary>
        /// Flag is a VarChar(16) string, not a bool, so any test on it is a string comparison.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Flag", DbType = "VarChar(16)")]
        public string Flag
        {
            get
            {
                return this._Flag;
            }
            set
            {
                if ((this._Flag != value))
                {
                    this._Flag = value;
                }
            }
        }

        /// <summary>
        /// EntryOut is nullable while EntryIN is not, so a row can carry an entry time with no exit
        /// time; code reading it must check HasValue before using Value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EntryOut", DbType = "DateTime")]
        public System.Nullable<System.DateTime> EntryOut
        {
            get
            {
                return this._EntryOut;
            }
            set
            {
                if ((this._EntryOut != value))
                {
                    this._EntryOut = value;
                }
            }
        }

        /// <summary>
        /// TimeUse is a nullable int with no unit stated in the mapping; it is its own column and
        /// is not computed here from EntryIN and EntryOut.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TimeUse", DbType = "Int")]
        public System.Nullable<int> TimeUse
        {
            get
            {
                return this._TimeUse;
            }
            set
            {
                if ((this._TimeUse != value))
                {
                    this._TimeUse = value;
                }
            }
        }

        /// <summary>
        /// Remark maps to an Int column, so it carries a number, not free text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Remark", DbType = "Int")]
        public System.Nullable<int> Remark
        {
            get
            {
                return this._Remark;
            }
            set
            {
                if ((this._Remark != value))
                {
                    this._Remark = value;
                }
            }
        }
    }



    /// <summary>
    /// Extends MUser with a LevelName string that carries no ColumnAttribute here; its value is
    /// whatever the caller assigns.
    /// </summary>
    public class MUserEx : MUser
    {
        public string LevelName { get; set; }
    }

    /// <summary>
    /// Extends Site with a Selected flag that starts false on every new instance and is not mapped
    /// to any column here.
    /// </summary>
    public class SiteEx : Site
    {
        public bool Selected { get; set; }
    }

    /// <summary>
    /// Pairs a short license number with its full form, matching the LicenseNumber and FullLicense
    /// members of both result shapes above; both strings start null.
    /// </summary>
    public class CarInfo
    {
        public string LicenseNumber { get; set; }
        public string FullLicense { get; set; }
    }

    /// <summary>
    /// Holds Value and Label strings as a pair; both start null and nothing here checks either one.
    /// </summary>
    public class SourceInfo
    {
        public string Value { get; set; }
        public string Label { get; set; }
    }
}
