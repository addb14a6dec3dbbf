using System;
using System.Xml;
using System.Web.Services.Protocols;

namespace TranscriptionServer
{
	public class Store
	{
		public static void Load(string dir) { }

		public static SoapException Fault(int code, string description)
		{
			XmlDocument doc = new XmlDocument();
			XmlNode detail = doc.CreateNode(XmlNodeType.Element, SoapException.DetailElementName.Name, SoapException.DetailElementName.Namespace);
			XmlNode assInfo = doc.CreateElement("assInfo", "http://tempuri.org/");
			XmlNode ass = doc.CreateElement("ass", "http://tempuri.org/");
			XmlNode c = doc.CreateElement("code", "http://tempuri.org/");
			c.InnerText = code.ToString();
			XmlNode d = doc.CreateElement("description", "http://tempuri.org/");
			d.InnerText = description;
			ass.AppendChild(c); ass.AppendChild(d); assInfo.AppendChild(ass); detail.AppendChild(assInfo);
			return new SoapException(description, SoapException.ServerFaultCode, "", detail);
		}
	}
}
