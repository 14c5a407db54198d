/*
 * Maps rows of the dbo.QinShi table to LINQ to SQL objects. Each object has a database-generated
 * key, a nullable id, a required name column and two required numeric columns, School and
 * SchoolClass. Each setter compares the new value with the stored one, raises PropertyChanging,
 * stores it, then raises PropertyChanged with the property name, so a DataContext can track edits
 * for SubmitChanges.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace ChAlumna.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.QinShi")]
	public class QinShi : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _trueid;
		
		private System.Nullable<long> _id;
		
		private string _QinShi1;
		
		private long _School;
		
		private int _SchoolClass;
		
		public QinShi()
		{
		}
		
		/// <summary>
		/// trueid is the primary key, filled by a SQL IDENTITY column. It stays 0 on a new object
		/// until insert, when AutoSync.OnInsert reads the generated value back.
		/// </summary>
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
		
		/// <summary>
		/// id is a nullable BigInt separate from the key. Its comparison treats null as equal only
		/// to null.
		/// </summary>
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
		
		/// <summary>
		/// The column is named QinShi, but C# forbids a member named after its enclosing type.
		/// Name= maps it to the property QinShi1, and change notifications report "QinShi1". The
		/// column is required and holds up to 50 Unicode characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="QinShi", Storage="_QinShi1", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string QinShi1
		{
			get
			{
				return this._QinShi1;
			}
			set
			{
				if ((this._QinShi1 != value))
                {
					this.SendPropertyChanging();
					this._QinShi1 = value;
					this.SendPropertyChanged("QinShi1");
				}
			}
		}
		
		/// <summary>
		/// School is a required BigInt with no association declared here, so nothing checks it
		/// against another entity when it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_School", DbType="BigInt NOT NULL")]
		public long School
		{
			get
			{
				return this._School;
			}
			set
			{
				if ((this._School != value))
                {
					this.SendPropertyChanging();
					this._School = value;
					this.SendPropertyChanged("School");
				}
			}
		}
		
		/// <summary>
		/// SchoolClass is Int rather than BigInt, so values are limited to the int range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SchoolClass", DbType="Int NOT NULL")]
		public int SchoolClass
		{
			get
			{
				return this._SchoolClass;
			}
			set
			{
				if ((this._SchoolClass != value))
                {
					this.SendPropertyChanging();
					this._SchoolClass = value;
					this.SendPropertyChanged("SchoolClass");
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
            {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
