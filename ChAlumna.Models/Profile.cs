/*
 * Maps each row of the dbo.Profile table to one object through LINQ to SQL: every property is
 * bound to a column, and every setter reports its change. When a row is loaded, LINQ to SQL writes
 * straight into the private fields named as Storage. When application code assigns a property, the
 * setter first raises PropertyChanging, then stores the value, then raises PropertyChanged with
 * the property's name. A DataContext listening to these events can tell which columns to write on
 * SubmitChanges. Assigning a value equal to the current one raises nothing, so the row is not
 * marked as modified.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace ChAlumna.Models
{
	/// <summary>
	/// Each ColumnAttribute below names a private field as its Storage. LINQ to SQL therefore fills
	/// those fields directly when it materializes a query result, and no setter runs and no change
	/// event fires during loading.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Profile")]
	public class Profile : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// raise. The "changing" notification therefore never says which property is about to
		/// change; only PropertyChanged carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _UserId;
		
		private string _ShowText;
		
		private System.Nullable<System.DateTime> _ShowTextTime;
		
		private long _Score;
		
		private long _ShowScore;
		
		private long _DelScore;
		
		private string _MagicBox;
		
		private byte _FaceShowLevel;
		
		private byte _BasicInfoShowLevel;
		
		private byte _SchoolInfoShowLevel;
		
		private byte _ContactInfoShowLevel;
		
		private byte _PersonalInfoShowLevel;
		
		private byte _AllShowLevel;
		
		private long _MessageAll;
		
		private long _MessageCount;
		
		private long _FileSizeAll;
		
		private long _FileSizeCount;
		
		private long _FriendAll;
		
		private long _FriendCount;
		
		private long _LogCount;
		
		private long _CommentCount;
		
		private int _GroupCount;
		
		private bool _IsMagicBox;
		
		private long _ViewCount;
		
		private System.DateTime _CreateTime;
		
		private bool _IsStar;
		
		private bool _IsUpdate;
		
		private string _Applications;
		
		private string _Applicationlist;
		
		private long _AlbumCount;
		
		private System.Nullable<byte> _field;
		
		private bool _InField;
		
		/// <summary>
		/// The constructor leaves every field at its CLR default: 0, false, null, or
		/// DateTime.MinValue for CreateTime. A new row needs its required columns filled in before
		/// it is inserted.
		/// </summary>
		public Profile()
		{
		}
		
		/// <summary>
		/// The primary key is not database-generated, so the caller must supply UserId before
		/// insert. The DataContext's identity cache keys tracked Profiles on this value, and LINQ
		/// to SQL rejects a change to the key of an entity it already tracks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				// This guard keeps a no-op assignment silent. For example, setting UserId from 42
				// to 42 raises no event, while setting it from 42 to 43 raises Changing, stores
				// 43, then raises Changed("UserId").
				if ((this._UserId != value))
                {
					// Changing must be raised before the field is overwritten, so a listening
					// change tracker can still capture the original value; Changed follows the
					// store.
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		/// <summary>
		/// The column is nullable and holds up to 20 characters. A longer string is accepted here
		/// but does not fit the column when the change is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowText", DbType="NVarChar(20)")]
		public string ShowText
		{
			get
			{
				return this._ShowText;
			}
			set
			{
				// For strings, != compares contents, so assigning a different string instance with
				// the same text does not count as a change.
				if ((this._ShowText != value))
                {
					this.SendPropertyChanging();
					this._ShowText = value;
					this.SendPropertyChanged("ShowText");
				}
			}
		}
		
		/// <summary>
		/// SmallDateTime keeps only whole minutes, so 10:15:40 is stored as 10:16. A value read
		/// back after a save can therefore differ from the one assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowTextTime", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> ShowTextTime
		{
			get
			{
				return this._ShowTextTime;
			}
			set
			{
				// With nullable values, null equals null but null differs from any value. Going
				// from null to a time, or back to null, raises both events.
				if ((this._ShowTextTime != value))
                {
					this.SendPropertyChanging();
					this._ShowTextTime = value;
					this.SendPropertyChanged("ShowTextTime");
				}
			}
		}
		
		/// <summary>
		/// This column sets no UpdateCheck, so the default applies: its original value is added to
		/// the UPDATE's WHERE clause. If another writer changed the row first, SubmitChanges
		/// reports a change conflict instead of overwriting it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Score", DbType="BigInt NOT NULL")]
		public long Score
		{
			get
			{
				return this._Score;
			}
			set
			{
				if ((this._Score != value))
                {
					this.SendPropertyChanging();
					this._Score = value;
					this.SendPropertyChanged("Score");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowScore", DbType="BigInt NOT NULL")]
		public long ShowScore
		{
			get
			{
				return this._ShowScore;
			}
			set
			{
				if ((this._ShowScore != value))
                {
					this.SendPropertyChanging();
					this._ShowScore = value;
					this.SendPropertyChanged("ShowScore");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DelScore", DbType="BigInt NOT NULL")]
		public long DelScore
		{
			get
			{
				return this._DelScore;
			}
			set
			{
				if ((this._DelScore != value))
                {
					this.SendPropertyChanging();
					this._DelScore = value;
					this.SendPropertyChanged("DelScore");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this column out of the concurrency WHERE clause, since SQL
		/// Server cannot compare ntext values with =. CanBeNull=false marks it as required, and the
		/// constructor leaves it null, so it must be assigned before an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MagicBox", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string MagicBox
		{
			get
			{
				return this._MagicBox;
			}
			set
			{
				if ((this._MagicBox != value))
                {
					this.SendPropertyChanging();
					this._MagicBox = value;
					this.SendPropertyChanged("MagicBox");
				}
			}
		}
		
		/// <summary>
		/// TinyInt and byte share the range 0–255, so every byte value fits the column unchanged.
		/// This holds for each of the show-level columns that follow.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FaceShowLevel", DbType="TinyInt NOT NULL")]
		public byte FaceShowLevel
		{
			get
			{
				return this._FaceShowLevel;
			}
			set
			{
				if ((this._FaceShowLevel != value))
                {
					this.SendPropertyChanging();
					this._FaceShowLevel = value;
					this.SendPropertyChanged("FaceShowLevel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BasicInfoShowLevel", DbType="TinyInt NOT NULL")]
		public byte BasicInfoShowLevel
		{
			get
			{
				return this._BasicInfoShowLevel;
			}
			set
			{
				if ((this._BasicInfoShowLevel != value))
                {
					this.SendPropertyChanging();
					this._BasicInfoShowLevel = value;
					this.SendPropertyChanged("BasicInfoShowLevel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SchoolInfoShowLevel", DbType="TinyInt NOT NULL")]
		public byte SchoolInfoShowLevel
		{
			get
			{
				return this._SchoolInfoShowLevel;
			}
			set
			{
				if ((this._SchoolInfoShowLevel != value))
                {
					this.SendPropertyChanging();
					this._SchoolInfoShowLevel = value;
					this.SendPropertyChanged("SchoolInfoShowLevel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactInfoShowLevel", DbType="TinyInt NOT NULL")]
		public byte ContactInfoShowLevel
		{
			get
			{
				return this._ContactInfoShowLevel;
			}
			set
			{
				if ((this._ContactInfoShowLevel != value))
                {
					this.SendPropertyChanging();
					this._ContactInfoShowLevel = value;
					this.SendPropertyChanged("ContactInfoShowLevel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PersonalInfoShowLevel", DbType="TinyInt NOT NULL")]
		public byte PersonalInfoShowLevel
		{
			get
			{
				return this._PersonalInfoShowLevel;
			}
			set
			{
				if ((this._PersonalInfoShowLevel != value))
                {
					this.SendPropertyChanging();
					this._PersonalInfoShowLevel = value;
					this.SendPropertyChanged("PersonalInfoShowLevel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllShowLevel", DbType="TinyInt NOT NULL")]
		public byte AllShowLevel
		{
			get
			{
				return this._AllShowLevel;
			}
			set
			{
				if ((this._AllShowLevel != value))
                {
					this.SendPropertyChanging();
					this._AllShowLevel = value;
					this.SendPropertyChanged("AllShowLevel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageAll", DbType="BigInt NOT NULL")]
		public long MessageAll
		{
			get
			{
				return this._MessageAll;
			}
			set
			{
				if ((this._MessageAll != value))
                {
					this.SendPropertyChanging();
					this._MessageAll = value;
					this.SendPropertyChanged("MessageAll");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageCount", DbType="BigInt NOT NULL")]
		public long MessageCount
		{
			get
			{
				return this._MessageCount;
			}
			set
			{
				if ((this._MessageCount != value))
                {
					this.SendPropertyChanging();
					this._MessageCount = value;
					this.SendPropertyChanged("MessageCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileSizeAll", DbType="BigInt NOT NULL")]
		public long FileSizeAll
		{
			get
			{
				return this._FileSizeAll;
			}
			set
			{
				if ((this._FileSizeAll != value))
                {
					this.SendPropertyChanging();
					this._FileSizeAll = value;
					this.SendPropertyChanged("FileSizeAll");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileSizeCount", DbType="BigInt NOT NULL")]
		public long FileSizeCount
		{
			get
			{
				return this._FileSizeCount;
			}
			set
			{
				if ((this._FileSizeCount != value))
                {
					this.SendPropertyChanging();
					this._FileSizeCount = value;
					this.SendPropertyChanged("FileSizeCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FriendAll", DbType="BigInt NOT NULL")]
		public long FriendAll
		{
			get
			{
				return this._FriendAll;
			}
			set
			{
				if ((this._FriendAll != value))
                {
					this.SendPropertyChanging();
					this._FriendAll = value;
					this.SendPropertyChanged("FriendAll");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FriendCount", DbType="BigInt NOT NULL")]
		public long FriendCount
		{
			get
			{
				return this._FriendCount;
			}
			set
			{
				if ((this._FriendCount != value))
                {
					this.SendPropertyChanging();
					this._FriendCount = value;
					this.SendPropertyChanged("FriendCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogCount", DbType="BigInt NOT NULL")]
		public long LogCount
		{
			get
			{
				return this._LogCount;
			}
			set
			{
				if ((this._LogCount != value))
                {
					this.SendPropertyChanging();
					this._LogCount = value;
					this.SendPropertyChanged("LogCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommentCount", DbType="BigInt NOT NULL")]
		public long CommentCount
		{
			get
			{
				return this._CommentCount;
			}
			set
			{
				if ((this._CommentCount != value))
                {
					this.SendPropertyChanging();
					this._CommentCount = value;
					this.SendPropertyChanged("CommentCount");
				}
			}
		}
		
		/// <summary>
		/// Unlike the other counters, which are BigInt/long, this one is Int/int. It holds at most
		/// int.MaxValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupCount", DbType="Int NOT NULL")]
		public int GroupCount
		{
			get
			{
				return this._GroupCount;
			}
			set
			{
				if ((this._GroupCount != value))
                {
					this.SendPropertyChanging();
					this._GroupCount = value;
					this.SendPropertyChanged("GroupCount");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a non-nullable bool; the constructor leaves it false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsMagicBox", DbType="Bit NOT NULL")]
		public bool IsMagicBox
		{
			get
			{
				return this._IsMagicBox;
			}
			set
			{
				if ((this._IsMagicBox != value))
                {
					this.SendPropertyChanging();
					this._IsMagicBox = value;
					this.SendPropertyChanged("IsMagicBox");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ViewCount", DbType="BigInt NOT NULL")]
		public long ViewCount
		{
			get
			{
				return this._ViewCount;
			}
			set
			{
				if ((this._ViewCount != value))
                {
					this.SendPropertyChanging();
					this._ViewCount = value;
					this.SendPropertyChanged("ViewCount");
				}
			}
		}
		
		/// <summary>
		/// SmallDateTime only covers 1900-01-01 through 2079-06-06. The default DateTime.MinValue
		/// left by the constructor is outside that range, so CreateTime must be set before the row
		/// is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateTime", DbType="SmallDateTime NOT NULL")]
		public System.DateTime CreateTime
		{
			get
			{
				return this._CreateTime;
			}
			set
			{
				if ((this._CreateTime != value))
                {
					this.SendPropertyChanging();
					this._CreateTime = value;
					this.SendPropertyChanged("CreateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsStar", DbType="Bit NOT NULL")]
		public bool IsStar
		{
			get
			{
				return this._IsStar;
			}
			set
			{
				if ((this._IsStar != value))
                {
					this.SendPropertyChanging();
					this._IsStar = value;
					this.SendPropertyChanged("IsStar");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUpdate", DbType="Bit NOT NULL")]
		public bool IsUpdate
		{
			get
			{
				return this._IsUpdate;
			}
			set
			{
				if ((this._IsUpdate != value))
                {
					this.SendPropertyChanging();
					this._IsUpdate = value;
					this.SendPropertyChanged("IsUpdate");
				}
			}
		}
		
		/// <summary>
		/// VarChar is non-Unicode and capped at 4000 characters. Characters outside the server's
		/// code page may not survive the round trip; null is allowed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Applications", DbType="VarChar(4000)")]
		public string Applications
		{
			get
			{
				return this._Applications;
			}
			set
			{
				if ((this._Applications != value))
                {
					this.SendPropertyChanging();
					this._Applications = value;
					this.SendPropertyChanged("Applications");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Applicationlist", DbType="VarChar(4000)")]
		public string Applicationlist
		{
			get
			{
				return this._Applicationlist;
			}
			set
			{
				if ((this._Applicationlist != value))
                {
					this.SendPropertyChanging();
					this._Applicationlist = value;
					this.SendPropertyChanged("Applicationlist");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlbumCount", DbType="BigInt NOT NULL")]
		public long AlbumCount
		{
			get
			{
				return this._AlbumCount;
			}
			set
			{
				if ((this._AlbumCount != value))
                {
					this.SendPropertyChanging();
					this._AlbumCount = value;
					this.SendPropertyChanged("AlbumCount");
				}
			}
		}
		
		/// <summary>
		/// The @ is only C#'s verbatim-identifier prefix: the property's name is field. That
		/// matches the string passed to SendPropertyChanged below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_field", DbType="TinyInt")]
		public System.Nullable<byte> @field
		{
			get
			{
				return this._field;
			}
			set
			{
				if ((this._field != value))
                {
					this.SendPropertyChanging();
					this._field = value;
					this.SendPropertyChanged("field");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InField", DbType="Bit NOT NULL")]
		public bool InField
		{
			get
			{
				return this._InField;
			}
			set
			{
				if ((this._InField != value))
                {
					this.SendPropertyChanging();
					this._InField = value;
					this.SendPropertyChanged("InField");
				}
			}
		}
		
		/// <summary>
		/// Raised before each real change with an empty property name; LINQ to SQL's change
		/// tracking can use it to snapshot original values.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each real change with the property's name, for anything bound to or
		/// observing this object.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises only when there is at least one subscriber, and always passes the shared
		/// empty-name args. It is virtual, so a subclass can override how the notice is sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
            {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new args for each call, carrying the name the setter passed. Because each
		/// setter passes a literal string, renaming a property also means updating that string.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
            {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
