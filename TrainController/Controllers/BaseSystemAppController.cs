using Castle.MonoRail.Framework;

namespace ChAlumna.Controllers
{
	/// <summary>
	/// ChAlumna's base for the controllers of its system applications.
	/// </summary>
	public abstract class BaseSystemAppController : Controller
	{
	}
}
