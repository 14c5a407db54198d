/*
 * A LINQ to SQL entity for dbo.Log with a one-to-many association to Push through Push.Logid. The
 * EntitySet callbacks keep each Push's Log reference consistent with the set that holds it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace ChAlumna.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Log")]
	public class Log
	{
		private long _id;
		
		private EntitySet<Push> _Push;
		
		public Log()
		{
			// The attach and detach callbacks run whenever a Push is added to or removed from the
			// set. Each Push is then linked to this log, or unlinked from it, without extra code.
			this._Push = new EntitySet<Push>(new Action<Push>(this.attach_Push), new Action<Push>(this.detach_Push));
		}
		
		/// <summary>
		/// AutoSync.OnInsert reads the identity value back into _id after the insert, so associated
		/// Push rows can take it as their Logid.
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
				this._id = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Log_Push", Storage="_Push", ThisKey="id", OtherKey="Logid")]
		public EntitySet<Push> Push
		{
			get
			{
				return this._Push;
			}
			set
			{
				// Assign copies the given entities into the existing set rather than replacing it,
				// so the attach and detach callbacks still fire.
				this._Push.Assign(value);
			}
		}
		
		private void attach_Push(Push entity)
		{
			entity.Log = this;
		}
		
		private void detach_Push(Push entity)
		{
			entity.Log = null;
		}
	}
}
