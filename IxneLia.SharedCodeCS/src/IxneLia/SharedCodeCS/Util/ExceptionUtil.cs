using System;
using System.Web.Services.Protocols;
using System.Xml;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Turns the server's SOAP faults into the application's exceptions.
	/// </summary>
	public class ExceptionUtil
	{
		/// <summary>
		/// Throws the exception for the code in the fault's detail (detail/assInfo/ass/code):
		/// 0 server disabled, 200 id does not exist, 201 id already exists, 202 not enough
		/// information, 203 invalid permissions, 301 unauthenticated. Any other fault is thrown as
		/// a general Exception.
		/// </summary>
		public static void translateSoapException(SoapException se)
		{
			XmlNode code = null;
			XmlNode description = null;
			if (se.Detail != null)
			{
				code = se.Detail.SelectSingleNode("*[local-name()='assInfo']/*[local-name()='ass']/*[local-name()='code']");
				description = se.Detail.SelectSingleNode("*[local-name()='assInfo']/*[local-name()='ass']/*[local-name()='description']");
			}
			string message = description == null ? se.Message : description.InnerText;
			switch (code == null ? "" : code.InnerText.Trim())
			{
				case "0":
					throw new ServerDisabledException(message, se);
				case "200":
					throw new IdDoesNotExistException(message);
				case "201":
					throw new IdAlreadyExistsException(message);
				case "202":
					throw new NotEnoughInformationException(message, se);
				case "203":
					throw new InvalidPermissionsException(message, se);
				case "301":
					throw new UnauthenticatedException(message, se);
				default:
					throw new Exception(message, se);
			}
		}
	}
}
