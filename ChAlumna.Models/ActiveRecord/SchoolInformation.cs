/*
 * Maps each row of the CheersAlumna.SchoolInformation table to an object through Castle
 * ActiveRecord, which reads and writes every property through the column named in its Property
 * attribute. Saving and querying come from ActiveRecordBase.
 */
using Castle.ActiveRecord;

namespace ChAlumna.Models
{
	[ActiveRecord("SchoolInformation", Schema="CheersAlumna")]
	public partial class SchoolInformation:ActiveRecordBase<SchoolInformation>
	{
		   
		 /// <summary>
		/// University
		/// </summary>
		[Property("University")  ]	
		public virtual long  University
		{
			get
			{ return _university;}
			set	{ _university = value;  }
		}
		   
		 /// <summary>
		/// Grade
		/// </summary>
		[Property("Grade")  ]	
		public virtual short  Grade
		{
			// Grade is a short, so the column holds only values from -32768 to 32767.
			get
			{ return _grade;}
			set	{ _grade = value;  }
		}
		   
		 /// <summary>
		/// XueYuan
		/// </summary>
		[Property("XueYuan")  ]	
		public virtual long  XueYuan
		{
			get
			{ return _xueYuan;}
			set	{ _xueYuan = value;  }
		}
		   
		 /// <summary>
		/// QinShi
		/// </summary>
		[Property("QinShi")  ]	
		public virtual long  QinShi
		{
			get
			{ return _qinShi;}
			set	{ _qinShi = value;  }
		}
		   
		 /// <summary>
		/// HighSchool
		/// </summary>
		[Property("HighSchool")  ]	
		public virtual long  HighSchool
		{
			get
			{ return _highSchool;}
			set	{ _highSchool = value;  }
		}
		   
		 /// <summary>
		/// JuniorSchool
		/// </summary>
		[Property("JuniorSchool")  ]	
		public virtual long  JuniorSchool
		{
			get
			{ return _juniorSchool;}
			set	{ _juniorSchool = value;  }
		}
		   
		 /// <summary>
		/// 用户id
		/// </summary>
		[Property("userid")  ]	
		public virtual long  userid
		{
			// The column name comes from the attribute string, so renaming this property leaves
			// the mapping unchanged.
			get
			{ return _userid;}
			set	{ _userid = value;  }
		}

		/// <summary>
		/// NHibernate needs a parameterless constructor to build instances when loading rows.
		/// </summary>
		public SchoolInformation()
		{
		}
	}
}
