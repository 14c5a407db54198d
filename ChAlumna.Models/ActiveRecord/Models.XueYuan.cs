/*
 * Exposes a XueYuan record's id, name, school id, class number and trueid as virtual properties
 * over backing fields, on a type inheriting Castle ActiveRecord persistence.
 */
namespace ChAlumna.Models
{
    using Castle.ActiveRecord;

	public partial class XueYuan : ActiveRecordBase<XueYuan>
	{
	      /// <summary>
	      /// Nullable, unlike trueid, so this id can hold no value.
	      /// </summary>
	      public virtual long? id { 
	get{ return _id; } 
	set{ _id = value; } }

	/// <summary>
	/// Reads and writes the _xueYuan field.
	/// </summary>
	public virtual string Name { 
	get{ return _xueYuan; } 
	set{ _xueYuan = value; } }

	public virtual long SchoolId { 
	get{ return _school; } 
	set{ _school = value; } }

	public virtual int SchoolClass { 
	get{ return _schoolClass; } 
	set{ _schoolClass = value; } }

	public virtual long trueid { 
	get{ return _trueid; } 
	set{ _trueid = value; } }


    }

}
