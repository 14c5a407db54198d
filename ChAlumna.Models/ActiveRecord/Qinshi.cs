/*
 * Holds one record with two ids, a text value, and school and class numbers, saved through Castle
 * ActiveRecord's generic base.
 */
using System;
using Castle.ActiveRecord;

namespace ChAlumna.Models {
	public class Qinshi  : ActiveRecordBase<Qinshi> {

		public virtual long trueid { get; set; }

		/// <summary>
		/// Unlike trueid, this id can be null, so a record may have no value here.
		/// </summary>
		public virtual Nullable<long> id { get; set; }

		public virtual string QinShi { get; set; }

		public virtual long School { get; set; }

		public virtual short SchoolClass { get; set; }
	}
}
