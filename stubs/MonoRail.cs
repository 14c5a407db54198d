// Stand-in for Castle MonoRail's controller base (the framework is not served): only what
// TrainController uses, with HttpMethod and Params for the host to hand it a request.
using System;
using System.Collections;
using System.Collections.Specialized;

namespace Castle.MonoRail.Framework
{
	public abstract class Controller
	{
		readonly NameValueCollection parameters = new NameValueCollection();
		readonly IDictionary propertyBag = new Hashtable();

		public string HttpMethod { get; set; }

		public bool IsPost { get { return "POST".Equals(HttpMethod, StringComparison.OrdinalIgnoreCase); } }

		public NameValueCollection Params { get { return parameters; } }

		public IDictionary PropertyBag { get { return propertyBag; } }
	}
}
