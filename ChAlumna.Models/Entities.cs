/*
 * Maps two SQL Server tables, dbo.School and dbo.Xueyuan, to plain classes that LINQ to SQL reads
 * and writes using the attribute metadata. Each column property stores into the private field
 * named by its Storage setting. The setters raise no change events, so LINQ to SQL finds edits by
 * comparing against the values it captured when the entity was loaded. Both tables use the same
 * key scheme: a database-generated trueid primary key beside a separate nullable id column.
 */
namespace ChAlumna.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.School")]
	public class School
	{
		
		private long _trueid;
		
		/// <summary>
		/// Nullable column. The setter's lifted != treats two nulls as equal, so assigning null
		/// over null leaves the field untouched.
		/// </summary>
		private System.Nullable<long> _id;
		
		private string _school1;
		
		private System.Nullable<long> _province;
		
		private bool _ispudate;
		
		private int _schoolclass;
		
		public School()
		{
		}
		
		/// <summary>
		/// SQL Server fills this identity column. With IsDbGenerated the value is left out of
		/// inserts, and AutoSync.OnInsert reads it back after each insert, so any value
		/// assigned here is overwritten.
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
					this._trueid = value;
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
					this._id = value;
				}
			}
		}
		
		/// <summary>
		/// The property is named school1 and mapped back to the column "school" through Name,
		/// because C# forbids a member from sharing its enclosing class's name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="school", Storage="_school1", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string school1
		{
			get
			{
				return this._school1;
			}
			set
			{
				if ((this._school1 != value))
				{
					this._school1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_province", DbType="BigInt")]
		public System.Nullable<long> province
		{
			get
			{
				return this._province;
			}
			set
			{
				if ((this._province != value))
				{
					this._province = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispudate", DbType="Bit NOT NULL")]
		public bool ispudate
		{
			get
			{
				return this._ispudate;
			}
			set
			{
				if ((this._ispudate != value))
				{
					this._ispudate = value;
				}
			}
		}
		
		/// <summary>
		/// The column is not nullable, so a new School whose schoolclass is never set is inserted
		/// with the int default of 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schoolclass", DbType="Int NOT NULL")]
		public int schoolclass
		{
			get
			{
				return this._schoolclass;
			}
			set
			{
				if ((this._schoolclass != value))
				{
					this._schoolclass = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Xueyuan")]
	public class Xueyuan
	{
		
		private System.Nullable<long> _id;
		
		private long _trueid;
		
		private string _xueyuan1;
		
		private long _school;
		
		private int _schoolclass;
		
		public Xueyuan()
		{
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
					this._id = value;
				}
			}
		}
		
		/// <summary>
		/// Same identity key mapping as School.trueid: the value is generated on insert and read
		/// back.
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
					this._trueid = value;
				}
			}
		}
		
		/// <summary>
		/// Named xueyuan1 with Name="xueyuan" for the same reason as School.school1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="xueyuan", Storage="_xueyuan1", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string xueyuan1
		{
			get
			{
				return this._xueyuan1;
			}
			set
			{
				if ((this._xueyuan1 != value))
				{
					this._xueyuan1 = value;
				}
			}
		}
		
		/// <summary>
		/// Mapped as a plain BigInt with no association attribute, so LINQ to SQL loads no related
		/// entity through it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_school", DbType="BigInt NOT NULL")]
		public long school
		{
			get
			{
				return this._school;
			}
			set
			{
				if ((this._school != value))
				{
					this._school = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schoolclass", DbType="Int NOT NULL")]
		public int schoolclass
		{
			get
			{
				return this._schoolclass;
			}
			set
			{
				if ((this._schoolclass != value))
				{
					this._schoolclass = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
