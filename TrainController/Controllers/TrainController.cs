/*
 * On a POST, builds a timetable search form body from the chosen search type and its text field,
 * passes it to an HttpProc for a configured URL, cuts the result table out of the returned HTML
 * with a regex and stores a sanitized copy as "msg".
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

using ChAlumna.Controllers;



namespace TrainController.Controllers
{
	public class TrainController : BaseSystemAppController
	{
		public void index()
		{
			if (IsPost)
			{
				// Each Replace below fills one empty "Name=" slot in this template.
				StringBuilder strPostData = new
					StringBuilder("Rb_Type=&Txt_FZ=&Txt_DZ=&Txt_CC=&Txt_CZ=&imageField.x=87&imageField.y=20");
				String strType;
				// Any other or missing radio value falls through to the CZ search.
				if ((Params["radio"] ?? "").ToUpper().Equals("ZZ"))
				{
					strType = "ZZ";
					strPostData.Replace("Txt_FZ=", String.Format("Txt_FZ={0}", EscapeFormValue(Params["Txt_FZ"])));
					strPostData.Replace("Txt_DZ=", String.Format("Txt_DZ={0}", EscapeFormValue(Params["Txt_DZ"])));
				}
				else if ((Params["radio"] ?? "").ToUpper().Equals("CC"))
				{
					strType = "CC";
					strPostData.Replace("Txt_CC=", String.Format("Txt_CC={0}", EscapeFormValue(Params["Txt_CC"])));
				}
				else
				{
					strType = "CZ";
					strPostData.Replace("Txt_CZ=", String.Format("Txt_CZ={0}", EscapeFormValue(Params["Txt_CZ"])));
				}
				strPostData.Replace("Rb_Type=", String.Format("Rb_Type={0}", strType));
				Chsword.HttpProc proc = new Chsword.HttpProc(System.Configuration.ConfigurationManager.AppSettings["TrainTimetableUrl"] ?? "http://www.shike.org.cn/FindResult.asp");
				proc.strPostdata = strPostData.ToString();
				String strHtml = proc.Proc();
				
				Regex reg = new Regex(" <table width=\"780\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\">([\\w\\W]+)<td height=\"10\" colspan=\"14\" background=\"Img/Tab_Bottom.gif\"></td>");
				// With no match, Value is empty and "msg" ends up holding only the sanitized
				// closing tags.
				Match match = reg.Match(strHtml);
				strHtml = match.Value.Trim().Replace("<td height=\"10\" colspan=\"14\" background=\"Img/Tab_Bottom.gif\"></td>", "");

				// The closing tags are added here because the regex left them out. Links to ti.asp
				// are pointed at "#" so the copied table does not link back into the remote site.
				// Scripts and other unsafe markup from the remote site are stripped.
				PropertyBag["msg"] = new Ganss.Xss.HtmlSanitizer().Sanitize(String.Format("{0}</tr></table>", strHtml.Replace("ti.asp","#")));
			}
		}

		private static String EscapeFormValue(String value)
		{
			if (value == null)
			{
				return null;
			}
			// "%" is escaped first so later escapes are not re-escaped; "a&b=c" becomes
			// "a%26b%3Dc". A null value formats as empty.
			return value.Replace("%", "%25").Replace("&", "%26").Replace("=", "%3D").Replace("+", "%2B");
		}
	}
}
