/*
 * Checks that ExceptionUtil.translateSoapException turns SOAP faults into specific exception
 * types. Each numbered test builds a fault through raiseException carrying one code and expects
 * the exception type named in its attribute. Exception_Null instead passes a fault whose detail
 * element is empty.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml;
using NUnit.Framework;


namespace IxneLia.SharedCodeCS.Util.Tests
{
	[TestFixture]
	public class ExceptionUtilTest
	{
		[TestFixtureSetUp]
		public void TestFixtureSetUp()
		{

		}

		[SetUp]
		public void SetUp()
		{

		}

		[Test][ExpectedException(typeof(ServerDisabledException))]
		public void Exception_0()
		{
			raiseException("0");
		}

		[Test][ExpectedException(typeof(IdDoesNotExistException))]
		public void Exception_200()
		{
			raiseException("200");
		}

		[Test][ExpectedException(typeof(IdAlreadyExistsException))]
		public void Exception_201()
		{
			raiseException("201");
		}

		[Test][ExpectedException(typeof(NotEnoughInformationException))]
		public void Exception_202()
		{
			raiseException("202");
		}

		[Test][ExpectedException(typeof(InvalidPermissionsException))]
		public void Exception_203()
		{
			raiseException("203");
		}

		[Test][ExpectedException(typeof(UnauthenticatedException))]
		public void Exception_301()
		{
			raiseException("301");
		}

		/// <summary>
		/// Expects an Exception when the detail element carries no nested code at all.
		/// </summary>
		[Test][ExpectedException(typeof(Exception))]
		public void Exception_Null()
		{
			SoapException se = new SoapException("Fault occurred", SoapException.ClientFaultCode, "actor", new XmlDocument().CreateNode(XmlNodeType.Element, SoapException.DetailElementName.Name, SoapException.DetailElementName.Namespace));			
			ExceptionUtil.translateSoapException(se);
		}


		/// <summary>
		/// Nests the code and a fixed description inside ass, inside assInfo, inside the SOAP
		/// detail element; only the code text differs between tests. The return is reached only if
		/// translation does not throw, which ExpectedException then reports as a failed test.
		/// </summary>
		public SoapException raiseException(string exceptionCode)
		{
			XmlDocument doc = new XmlDocument();
			XmlNode detailNode = doc.CreateNode(XmlNodeType.Element, SoapException.DetailElementName.Name, SoapException.DetailElementName.Namespace);
			XmlNode assInfoNode = doc.CreateNode(XmlNodeType.Element, "assInfo", "http://tempuri.org/");
			XmlNode assNode = doc.CreateNode(XmlNodeType.Element, "ass", "http://tempuri.org/");
			assNode.InnerXml = "<code>" + exceptionCode + "</code><description>Does not matter</description>";
			assInfoNode.AppendChild(assNode);
			detailNode.AppendChild(assInfoNode);
			
			SoapException se = new SoapException("Fault occurred", SoapException.ClientFaultCode, "actor", detailNode );
			ExceptionUtil.translateSoapException(se);
			
			return null;
		}
	}
}
