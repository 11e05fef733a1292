using System.Diagnostics;


namespace velmelix
{
	/// <summary>
	/// Pupose of this class is to open the default mail program so that the 
	/// user can send an email.
	/// </summary>
	internal class SendEmail
	{
		public static bool SendMessage(string p_to, string p_subject, string p_body)
		{
			if (string.IsNullOrEmpty(p_to)) return false;
			// Subject and body go into the mailto URI as given, so they must already be
			// URI-escaped.
			string mailinfo = "?subject=" + p_subject + "&body=" + p_body;
        	try
        	{
				Process.Start("mailto:" + p_to + mailinfo);
			return true;
        	}
        	catch
        	{
			return false;
        	}
		}
	}
}
