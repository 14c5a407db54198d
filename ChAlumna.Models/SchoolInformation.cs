/*
 * Maps rows of the dbo.SchoolInformation table to LINQ to SQL objects, one per userid. University
 * is the only required column besides the key; the other five are nullable. Each setter raises
 * PropertyChanging, stores a differing value, then raises PropertyChanged with the property's
 * name. Assigning an equal value, including null onto null, raises nothing, so the DataContext
 * leaves the row unmodified.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace ChAlumna.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SchoolInformation")]
	public class SchoolInformation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _userid;
		
		private long _University;
		
		private System.Nullable<short> _Grade;
		
		private System.Nullable<long> _XueYuan;
		
		private System.Nullable<long> _QinShi;
		
		private System.Nullable<long> _HighSchool;
		
		private System.Nullable<long> _JuniorSchool;
		
		public SchoolInformation()
		{
		}
		
		/// <summary>
		/// userid is the primary key and is not database-generated, so the caller must set it
		/// before insert. The DataContext's identity cache keys on it, and LINQ to SQL rejects
		/// changing the key of a tracked entity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userid", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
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
		
		/// <summary>
		/// University is a required BigInt. A new object leaves it at 0 unless it is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_University", DbType="BigInt NOT NULL")]
		public long University
		{
			get
			{
				return this._University;
			}
			set
			{
				if ((this._University != value))
                {
					this.SendPropertyChanging();
					this._University = value;
					this.SendPropertyChanged("University");
				}
			}
		}
		
		/// <summary>
		/// Grade maps SmallInt to short, so it holds −32768 to 32767 or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Grade", DbType="SmallInt")]
		public System.Nullable<short> Grade
		{
			get
			{
				return this._Grade;
			}
			set
			{
				// Lifted != on Nullable<short> counts null→5 and 5→null as changes, and null→null
				// as no change. For example, clearing a Grade of 3 raises both events with
				// "Grade".
				if ((this._Grade != value))
                {
					this.SendPropertyChanging();
					this._Grade = value;
					this.SendPropertyChanged("Grade");
				}
			}
		}
		
		/// <summary>
		/// XueYuan, QinShi, HighSchool and JuniorSchool are nullable BigInt columns with no
		/// associations declared here. Null means no value, and nothing in this class checks them
		/// against other tables.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XueYuan", DbType="BigInt")]
		public System.Nullable<long> XueYuan
		{
			get
			{
				return this._XueYuan;
			}
			set
			{
				if ((this._XueYuan != value))
                {
					this.SendPropertyChanging();
					this._XueYuan = value;
					this.SendPropertyChanged("XueYuan");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QinShi", DbType="BigInt")]
		public System.Nullable<long> QinShi
		{
			get
			{
				return this._QinShi;
			}
			set
			{
				if ((this._QinShi != value))
                {
					this.SendPropertyChanging();
					this._QinShi = value;
					this.SendPropertyChanged("QinShi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HighSchool", DbType="BigInt")]
		public System.Nullable<long> HighSchool
		{
			get
			{
				return this._HighSchool;
			}
			set
			{
				if ((this._HighSchool != value))
                {
					this.SendPropertyChanging();
					this._HighSchool = value;
					this.SendPropertyChanged("HighSchool");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JuniorSchool", DbType="BigInt")]
		public System.Nullable<long> JuniorSchool
		{
			get
			{
				return this._JuniorSchool;
			}
			set
			{
				if ((this._JuniorSchool != value))
                {
					this.SendPropertyChanging();
					this._JuniorSchool = value;
					this.SendPropertyChanged("JuniorSchool");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the changing event only if someone subscribed, always with the shared empty-name
		/// args; a subclass may override it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
            {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Sends the literal name each setter passes, so renaming a property also means updating
		/// its string.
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
