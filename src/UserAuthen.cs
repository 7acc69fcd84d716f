/*
 * Maps rows of the dbo.UserAuthen table for LINQ to SQL and reports every property edit through
 * change events, so that a DataContext can track the entity. Each setter follows one order:
 * compare, raise PropertyChanging, write the field, then raise PropertyChanged with the property
 * name. In this class the events fire only from the two Send methods, and every changing
 * notification reuses one shared empty argument object.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace FendaNo
{
    /// <summary>
    /// Entity for one record per row: user name, session id, key string, system id, and request and
    /// expiry times. Implementing INotifyPropertyChanging lets LINQ to SQL learn of a pending edit
    /// before it happens, instead of keeping a copy of each loaded object to compare against.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserAuthen")]
    public class UserAuthen : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private int _ID;
        
        private string _User_Name;
        
        private string _SessionId;
        
        private string _AuthenKey;
        
        private string _System_Id;
        
        private System.DateTime _RequestDate;
        
        private System.DateTime _ExpireDate;

        public UserAuthen()
        {
        }
        
        /// <summary>
        /// The database assigns ID as an identity value, and AutoSync.OnInsert has LINQ to SQL read
        /// the generated number back into this property after an insert, so before that a new
        /// instance holds 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    // Raising PropertyChanging before the write lets a listener still see the old
                    // value; moving it after the assignment would report the change with the new
                    // value already in place.
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Name", DbType="VarChar(64) NOT NULL", CanBeNull=false)]
        public string User_Name
        {
            get
            {
                return this._User_Name;
            }
            set
            {
                if ((this._User_Name != value))
                {
                    this.SendPropertyChanging();
                    this._User_Name = value;
                    this.SendPropertyChanged("User_Name");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SessionId", DbType="VarChar(64) NOT NULL", CanBeNull=false)]
        public string SessionId
        {
            get
            {
                return this._SessionId;
            }
            set
            {
                if ((this._SessionId != value))
                {
                    this.SendPropertyChanging();
                    this._SessionId = value;
                    this.SendPropertyChanged("SessionId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuthenKey", DbType="NVarChar(512) NOT NULL", CanBeNull=false)]
        public string AuthenKey
        {
            get
            {
                return this._AuthenKey;
            }
            set
            {
                if ((this._AuthenKey != value))
                {
                    this.SendPropertyChanging();
                    this._AuthenKey = value;
                    this.SendPropertyChanged("AuthenKey");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_System_Id", DbType="NVarChar(64) NOT NULL", CanBeNull=false)]
        public string System_Id
        {
            get
            {
                return this._System_Id;
            }
            set
            {
                if ((this._System_Id != value))
                {
                    this.SendPropertyChanging();
                    this._System_Id = value;
                    this.SendPropertyChanged("System_Id");
                }
            }
        }
        
        /// <summary>
        /// RequestDate and ExpireDate are non-nullable, so a new instance holds DateTime.MinValue
        /// in both until they are set; nothing here checks that ExpireDate falls after RequestDate.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestDate", DbType="DateTime NOT NULL")]
        public System.DateTime RequestDate
        {
            get
            {
                return this._RequestDate;
            }
            set
            {
                if ((this._RequestDate != value))
                {
                    this.SendPropertyChanging();
                    this._RequestDate = value;
                    this.SendPropertyChanged("RequestDate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpireDate", DbType="DateTime NOT NULL")]
        public System.DateTime ExpireDate
        {
            get
            {
                return this._ExpireDate;
            }
            set
            {
                if ((this._ExpireDate != value))
                {
                    this.SendPropertyChanging();
                    this._ExpireDate = value;
                    this.SendPropertyChanged("ExpireDate");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Passes the shared emptyChangingEventArgs, so handlers receive an empty property name and
        /// learn only that some property of this object is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Allocates fresh event arguments on each call, carrying the name string passed in by the
        /// setter, such as "ExpireDate".
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Static and created once for the type, so every UserAuthen instance shares this one
        /// argument object.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
