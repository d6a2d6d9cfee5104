/*
 * Helpers for calling a SOAP service over HTTP and reading its XML. SendRequest posts an envelope
 * and returns the raw reply text. GetNodeValue and ExtractResultXML pull one field, or the result
 * fragment, out of that text, and GetDatasetFromXML turns a fragment into a DataSet for grid
 * binding. AddParameter and AddChildNode each build one element in a throwaway document, so
 * callers must copy it with ImportNode before appending it. The methods catch their own exceptions
 * and return an empty string, null or a partly built node instead.
 */
using System;
using System.Data;
using System.Net;
using System.IO;
using System.Xml;
using System.IO.Compression;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Security.Cryptography;
using System.Data.SqlClient;


namespace ElroLix.Common
{
	/// <summary>
	/// Summary description for Common.
	/// </summary>
	public class CHCCommon
	{
		public CHCCommon()
		{

		}

		/// <summary>
		/// The SOAPAction header is the tempuri namespace plus strMethod, so strMethod must be the
		/// exact operation name. A failure while connecting, writing or reading returns "", which
		/// callers treat as a failed connection.
		/// </summary>
		public string SendRequest(string strRequest, string strMethod, string strURL)
		{
			string strRetVal = "";

			try
			{
				HttpWebRequest objHttpWebRequest = (HttpWebRequest)WebRequest.Create(strURL);
				objHttpWebRequest.Headers.Add("SOAPAction", "http://tempuri.org/" + strMethod);
				objHttpWebRequest.ContentType = "text/xml;charset=\"utf-8\"";
				objHttpWebRequest.Accept = "text/xml";
				objHttpWebRequest.Method = "POST";

				StreamWriter objStreamWriter = new StreamWriter(objHttpWebRequest.GetRequestStream());
				objStreamWriter.Write(strRequest);
				// Closing the writer ends the request body, so the whole envelope has been written
				// before GetResponse is called.
				objStreamWriter.Close();
				
				WebResponse objHttpWebResponse = objHttpWebRequest.GetResponse();
				using (StreamReader sr = new StreamReader(objHttpWebResponse.GetResponseStream()))
				{
					strRetVal = sr.ReadToEnd();
					sr.Close();
				}
			}
			catch(Exception)
			{
				strRetVal = "";
			}

			return strRetVal;
		}

		/// <summary>
		/// Returns the InnerText of the first element anywhere in strXML whose name equals
		/// strNodeName. It returns "" when nothing matches or the text is not well-formed XML.
		/// </summary>
		public string GetNodeValue(string strXML, string strNodeName)
		{
			string strResult="";
			try
			{
				XmlDocument objXMLDoc = new System.Xml.XmlDocument();
				// With no resolver, DTDs and external entities named in the input are not fetched
				// during LoadXml; the other loaders below do the same.
				objXMLDoc.XmlResolver = null;
				objXMLDoc.LoadXml(strXML);
		
				XmlNodeList objXMLNodeList = objXMLDoc.GetElementsByTagName(strNodeName);
				
				if(objXMLNodeList.Count > 0)
					strResult = objXMLNodeList[0].InnerText;
			}
			catch
			{
			}

			return strResult;
		}


		/// <summary>
		/// Takes the first element named Result and returns the markup of its first child node,
		/// whatever that node's type. If Result has no children, ChildNodes[0] is null, the access
		/// throws, and "" is returned.
		/// </summary>
		public string ExtractResultXML(string strXML)
		{
			string strRetVal="";
			try
			{
				XmlDocument objXMLDoc = new System.Xml.XmlDocument();
				objXMLDoc.XmlResolver = null;
				objXMLDoc.LoadXml(strXML);
		
				XmlNodeList objXMLNodeList = objXMLDoc.GetElementsByTagName("Result");
				
				if(objXMLNodeList.Count > 0)
					strRetVal = objXMLNodeList[0].ChildNodes[0].OuterXml;
			}
			catch
			{
			}

			return strRetVal;
		}


		public DataSet GetDatasetFromXML(string strXML)
		{
			DataSet objDs = new DataSet();
			try
			{
				XmlDocument objXMLDoc = new System.Xml.XmlDocument();
				objXMLDoc.XmlResolver = null;
				objXMLDoc.LoadXml(strXML);

				// Removing the DOCTYPE and the first RecordCount element keeps them out of what
				// ReadXml reads into the DataSet.
				if(objXMLDoc.DocumentType != null)
					objXMLDoc.RemoveChild(objXMLDoc.DocumentType);

				if(objXMLDoc.SelectSingleNode("//RecordCount") != null)
				{
					XmlElement objDocElement = objXMLDoc.DocumentElement;
					// RemoveChild only succeeds when the RecordCount found is a direct child of
					// the root element. A deeper match throws, and the method then returns null.
					objDocElement.RemoveChild(objDocElement.SelectSingleNode("//RecordCount"));
				}

				StringReader objStringReader = new StringReader(objXMLDoc.OuterXml);
				objDs.ReadXml(objStringReader,XmlReadMode.InferSchema);
			}
			catch
			{
				// Callers must check for null here rather than for an empty DataSet.
				objDs = null;
			}

			return objDs;
		}

		/// <summary>
		/// Builds &lt;Parameter Name="strAttributeName"&gt;strNodeValue&lt;/Parameter&gt;. Setting
		/// InnerText escapes any markup in the value, so it is stored as plain text.
		/// </summary>
		public XmlNode AddParameter(string strAttributeName, string strNodeValue)
		{
			XmlNode objParam=null;
			try
			{
				XmlDocument objXmlDoc = new System.Xml.XmlDocument();
				objParam=objXmlDoc.CreateNode(XmlNodeType.Element,"Parameter",""); 
				objParam.InnerText = strNodeValue;
				XmlAttribute attr;
				attr=objXmlDoc.CreateAttribute("Name");
				attr.Value = strAttributeName;
				objParam.Attributes.Append(attr);
			}
			catch(Exception)
			{
			}
			return objParam;
		}
		/// <summary>
		/// If InnerXml rejects the value's markup, the catch still returns the element created
		/// above, with no content and no Name attribute.
		/// </summary>
		public XmlNode AddParameter(string strAttributeName, XmlNode xValue)
		{
			XmlNode objParam=null;
			try
			{
				XmlDocument objXmlDoc = new System.Xml.XmlDocument();
				objParam=objXmlDoc.CreateNode(XmlNodeType.Element,"Parameter","");
				// The value's markup is copied as child content, not escaped; a null value leaves it empty.
				objParam.InnerXml=(xValue == null ? "" : xValue.OuterXml);
				XmlAttribute attr;
				attr=objXmlDoc.CreateAttribute("Name");
				attr.Value = strAttributeName;
				objParam.Attributes.Append(attr);
			}
			catch(Exception)
			{
			}
			return objParam;
		}
		/// <summary>
		/// Same shape as the text form of AddParameter, but the element name comes from
		/// strNodeName. A name that is not a valid XML name makes CreateNode throw, and null is
		/// returned.
		/// </summary>
		public XmlNode AddChildNode(string strAttributeName, string strNodeValue, string strNodeName)
		{
			XmlNode objParam=null;
			try
			{
				XmlDocument objXmlDoc = new System.Xml.XmlDocument();
				objParam=objXmlDoc.CreateNode(XmlNodeType.Element,strNodeName,""); 
				objParam.InnerText = strNodeValue;
				XmlAttribute attr;
				attr=objXmlDoc.CreateAttribute("Name");
				attr.Value = strAttributeName;
				objParam.Attributes.Append(attr);
			}
			catch(Exception)
			{
			}
			return objParam;
		}
	}
}
