namespace ChAlumna.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Photos")]
	public class Photos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private long _trueid;

		private System.Nullable<long> _id;

		private string _name;

		private long _Albumid;

		private long _userid;

		private System.DateTime _Addtime;

		private string _Path;

		private long _Order;

		private long _CommentCount;

		public Photos()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_trueid", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long trueid
		{
			get
			{
				return this._trueid;
			}
			set
			{
				if ((this._trueid != value))
				{
					this.SendPropertyChanging();
					this._trueid = value;
					this.SendPropertyChanged("trueid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", DbType="BigInt")]
		public System.Nullable<long> id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Albumid", DbType="BigInt NOT NULL")]
		public long Albumid
		{
			get
			{
				return this._Albumid;
			}
			set
			{
				if ((this._Albumid != value))
				{
					this.SendPropertyChanging();
					this._Albumid = value;
					this.SendPropertyChanged("Albumid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userid", DbType="BigInt NOT NULL")]
		public long userid
		{
			get
			{
				return this._userid;
			}
			set
			{
				if ((this._userid != value))
				{
					this.SendPropertyChanging();
					this._userid = value;
					this.SendPropertyChanged("userid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Addtime", DbType="SmallDateTime NOT NULL")]
		public System.DateTime Addtime
		{
			get
			{
				return this._Addtime;
			}
			set
			{
				if ((this._Addtime != value))
				{
					this.SendPropertyChanging();
					this._Addtime = value;
					this.SendPropertyChanged("Addtime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Path", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
		public string Path
		{
			get
			{
				return this._Path;
			}
			set
			{
				if ((this._Path != value))
				{
					this.SendPropertyChanging();
					this._Path = value;
					this.SendPropertyChanged("Path");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Order]", Storage="_Order", DbType="BigInt NOT NULL")]
		public long Order
		{
			get
			{
				return this._Order;
			}
			set
			{
				if ((this._Order != value))
				{
					this.SendPropertyChanging();
					this._Order = value;
					this.SendPropertyChanged("Order");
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

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Profile")]
	public class Profile : INotifyPropertyChanging, INotifyPropertyChanged
	{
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

		private EntityRef<BasicInformation> _BasicInformation;

		private EntityRef<ContactInformation> _ContactInformation;

		private EntityRef<FieldInformation> _FieldInformation;

		private EntityRef<PersonalInformation> _PersonalInformation;

		public Profile()
		{
			this._BasicInformation = default(EntityRef<BasicInformation>);
			this._ContactInformation = default(EntityRef<ContactInformation>);
			this._FieldInformation = default(EntityRef<FieldInformation>);
			this._PersonalInformation = default(EntityRef<PersonalInformation>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowText", DbType="NVarChar(20)")]
		public string ShowText
		{
			get
			{
				return this._ShowText;
			}
			set
			{
				if ((this._ShowText != value))
				{
					this.SendPropertyChanging();
					this._ShowText = value;
					this.SendPropertyChanged("ShowText");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowTextTime", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> ShowTextTime
		{
			get
			{
				return this._ShowTextTime;
			}
			set
			{
				if ((this._ShowTextTime != value))
				{
					this.SendPropertyChanging();
					this._ShowTextTime = value;
					this.SendPropertyChanged("ShowTextTime");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_field", DbType="TinyInt")]
		public System.Nullable<byte> field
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Profile_BasicInformation", Storage="_BasicInformation", ThisKey="UserId", IsUnique=true, IsForeignKey=false)]
		public BasicInformation BasicInformation
		{
			get
			{
				return this._BasicInformation.Entity;
			}
			set
			{
				BasicInformation previousValue = this._BasicInformation.Entity;
				if (((previousValue != value) 
							|| (this._BasicInformation.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BasicInformation.Entity = null;
						previousValue.Profile = null;
					}
					this._BasicInformation.Entity = value;
					if ((value != null))
					{
						value.Profile = this;
					}
					this.SendPropertyChanged("BasicInformation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Profile_ContactInformation", Storage="_ContactInformation", ThisKey="UserId", IsUnique=true, IsForeignKey=false)]
		public ContactInformation ContactInformation
		{
			get
			{
				return this._ContactInformation.Entity;
			}
			set
			{
				ContactInformation previousValue = this._ContactInformation.Entity;
				if (((previousValue != value) 
							|| (this._ContactInformation.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ContactInformation.Entity = null;
						previousValue.Profile = null;
					}
					this._ContactInformation.Entity = value;
					if ((value != null))
					{
						value.Profile = this;
					}
					this.SendPropertyChanged("ContactInformation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Profile_FieldInformation", Storage="_FieldInformation", ThisKey="UserId", IsUnique=true, IsForeignKey=false)]
		public FieldInformation FieldInformation
		{
			get
			{
				return this._FieldInformation.Entity;
			}
			set
			{
				FieldInformation previousValue = this._FieldInformation.Entity;
				if (((previousValue != value) 
							|| (this._FieldInformation.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._FieldInformation.Entity = null;
						previousValue.Profile = null;
					}
					this._FieldInformation.Entity = value;
					if ((value != null))
					{
						value.Profile = this;
					}
					this.SendPropertyChanged("FieldInformation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Profile_PersonalInformation", Storage="_PersonalInformation", ThisKey="UserId", IsUnique=true, IsForeignKey=false)]
		public PersonalInformation PersonalInformation
		{
			get
			{
				return this._PersonalInformation.Entity;
			}
			set
			{
				PersonalInformation previousValue = this._PersonalInformation.Entity;
				if (((previousValue != value) 
							|| (this._PersonalInformation.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PersonalInformation.Entity = null;
						previousValue.Profile = null;
					}
					this._PersonalInformation.Entity = value;
					if ((value != null))
					{
						value.Profile = this;
					}
					this.SendPropertyChanged("PersonalInformation");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Province")]
	public class Province : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private long _trueid;
		
		private System.Nullable<int> _id;
		
		private string _name;

		public Province()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_trueid", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long trueid
		{
			get
			{
				return this._trueid;
			}
			set
			{
				if ((this._trueid != value))
				{
					this.SendPropertyChanging();
					this._trueid = value;
					this.SendPropertyChanged("trueid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", DbType="Int")]
		public System.Nullable<int> id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
