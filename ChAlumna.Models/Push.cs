/*
 * Maps rows of the dbo.Push table to LINQ to SQL objects. Each Push refers to one Log through the
 * Logid foreign key. The Log property and the Logid column are kept in agreement: assigning Log
 * updates Logid and both ends' collections, and once a Log is loaded or assigned, Logid can no
 * longer be set directly. Setters raise PropertyChanging and PropertyChanged only for real
 * changes.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace ChAlumna.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Push")]
	public class Push : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id;
		
		private long _Logid;
		
		private long _userid;
		
		private System.DateTime _PushTime;
		
		private EntityRef<Log> _Log;
		
		public Push()
		{
			// Starts the association empty, neither loaded nor assigned. Until the Log property is
			// touched, Logid can still be set directly.
			this._Log = default(EntityRef<Log>);
		}
		
		/// <summary>
		/// id is database-generated: it stays 0 on a new Push until insert, when AutoSync.OnInsert
		/// copies the identity value back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Logid", DbType="BigInt NOT NULL")]
		public long Logid
		{
			get
			{
				return this._Logid;
			}
			set
			{
				if ((this._Logid != value))
                {
					// Once a Log entity is present, Logid must change through the Log property.
					// Setting the raw key here would leave it disagreeing with the referenced
					// entity, so this throws instead.
					if (this._Log.HasLoadedOrAssignedValue)
                    {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Logid = value;
					this.SendPropertyChanged("Logid");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PushTime", DbType="SmallDateTime NOT NULL")]
		public System.DateTime PushTime
		{
			get
			{
				return this._PushTime;
			}
			set
			{
				if ((this._PushTime != value))
                {
					this.SendPropertyChanging();
					this._PushTime = value;
					this.SendPropertyChanged("PushTime");
				}
			}
		}
		
		/// <summary>
		/// Links Logid to Log.id. DeleteOnNull makes LINQ to SQL delete this Push row when Log is
		/// set to null and changes are submitted. DeleteRule only affects schema created from this
		/// mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Log_Push", Storage="_Log", ThisKey="Logid", OtherKey="id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Log Log
		{
			get
			{
				return this._Log.Entity;
			}
			set
			{
				Log previousValue = this._Log.Entity;
				// The second test lets a first assignment proceed even when it matches the current
				// entity, for example null onto a never-touched reference. That marks the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._Log.HasLoadedOrAssignedValue == false)))
                {
					this.SendPropertyChanging();
					if ((previousValue != null))
                    {
						// The reference is cleared before this Push is removed from the old Log's
						// collection. Any callback during removal that sets Log to null then finds
						// previousValue already null and does nothing.
						this._Log.Entity = null;
						previousValue.Push.Remove(this);
					}
					this._Log.Entity = value;
					if ((value != null))
                    {
						value.Push.Add(this);
						// Writes the field rather than the Logid property, which would throw now
						// that _Log has an assigned value.
						this._Logid = value.id;
					}
					else
                    {
						// Detaching sets the key to 0, and that 0 is not sent while DeleteOnNull
						// removes the row instead.
						this._Logid = default(long);
					}
					this.SendPropertyChanged("Log");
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
