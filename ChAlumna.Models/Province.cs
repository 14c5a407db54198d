/*
 * Maps rows of the dbo.Province table to objects through LINQ to SQL. The object has three
 * columns: a database-generated key, a nullable id and a required name. Each setter raises
 * PropertyChanging before storing a differing value and PropertyChanged after it, so a DataContext
 * can track what to write back.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace ChAlumna.Models
{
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
		
		/// <summary>
		/// trueid is the primary key, assigned by a SQL IDENTITY column. It reads 0 on a new object
		/// until insert, when AutoSync.OnInsert copies the generated value back into _trueid.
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
		/// id is a separate, nullable Int column with no key role in this mapping.
		/// </summary>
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
		
		/// <summary>
		/// The column is required and capped at 50 Unicode characters. The constructor leaves name
		/// null, so it must be set before insert.
		/// </summary>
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
            {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
