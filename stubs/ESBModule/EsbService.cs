// Stand-in for ESBModule.EsbService (the enterprise-service-bus client):
// - Examine_Critical_Confirm posts the message text (UTF-8) to the platform URL and returns the reply;
// - InvokeWebService reads the service's WSDL, then calls one operation with SOAP 1.1
//   (document/literal) at the same URL without its query, and returns the text of the result
//   element. A SOAP fault is thrown as an exception with the fault text.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace ESBModule
{
    public static class EsbService
    {
        private const string WsdlNs = "http://schemas.xmlsoap.org/wsdl/";
        private const string SoapBindingNs = "http://schemas.xmlsoap.org/wsdl/soap/";
        private const string XsdNs = "http://www.w3.org/2001/XMLSchema";
        private const string EnvelopeNs = "http://schemas.xmlsoap.org/soap/envelope/";

        public static string Examine_Critical_Confirm(string url, string message)
        {
            return Post(url, "text/plain; charset=utf-8", null, message ?? "", false);
        }

        /// <param name="wsdlUrl">the service address with "?wsdl"</param>
        /// <param name="methodName">the operation</param>
        /// <param name="args">the operation's parameters in WSDL order, sent as text</param>
        public static object InvokeWebService(string wsdlUrl, string methodName, object[] args)
        {
            XmlDocument wsdl = new XmlDocument();
            wsdl.LoadXml(Get(wsdlUrl));
            XmlNamespaceManager ns = new XmlNamespaceManager(wsdl.NameTable);
            ns.AddNamespace("w", WsdlNs);
            ns.AddNamespace("s", SoapBindingNs);
            ns.AddNamespace("x", XsdNs);
            string tns = wsdl.DocumentElement.GetAttribute("targetNamespace");

            // Parameter names: the wrapper element's sequence (document/literal), else the message parts.
            XmlElement schema = (XmlElement)wsdl.SelectSingleNode("/w:definitions/w:types/x:schema[x:element[@name='" + methodName + "']]", ns);
            string[] names = schema == null ? new string[0] : schema
                .SelectNodes("x:element[@name='" + methodName + "']//x:element", ns).Cast<XmlElement>()
                .Select(e => e.GetAttribute("name")).Where(n => n != "").ToArray();
            if (names.Length == 0)
            {
                XmlElement op = (XmlElement)wsdl.SelectSingleNode("/w:definitions/w:portType/w:operation[@name='" + methodName + "']/w:input", ns);
                string message = op == null ? "" : op.GetAttribute("message").Split(':').Last();
                names = wsdl.SelectNodes("/w:definitions/w:message[@name='" + message + "']/w:part", ns).Cast<XmlElement>()
                    .Select(e => e.GetAttribute("name")).ToArray();
            }
            if (schema != null) tns = schema.GetAttribute("targetNamespace") == "" ? tns : schema.GetAttribute("targetNamespace");
            bool qualified = schema != null && schema.GetAttribute("elementFormDefault") == "qualified";
            XmlElement soapOp = (XmlElement)wsdl.SelectSingleNode("/w:definitions/w:binding/w:operation[@name='" + methodName + "']/s:operation", ns);
            string action = soapOp == null ? "" : soapOp.GetAttribute("soapAction");

            StringBuilder body = new StringBuilder();
            body.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"").Append(EnvelopeNs).Append("\"><soap:Body>");
            body.Append("<m:").Append(methodName).Append(" xmlns:m=\"").Append(SecurityElement.Escape(tns)).Append("\">");
            for (int i = 0; i < (args == null ? 0 : args.Length); i++)
            {
                string name = i < names.Length ? names[i] : "arg" + i;
                string tag = qualified ? "m:" + name : name;
                body.Append('<').Append(tag).Append('>').Append(SecurityElement.Escape(Convert.ToString(args[i])))
                    .Append("</").Append(tag).Append('>');
            }
            body.Append("</m:").Append(methodName).Append("></soap:Body></soap:Envelope>");

            string endpoint = wsdlUrl.Split('?')[0];
            XmlDocument reply = new XmlDocument();
            reply.LoadXml(Post(endpoint, "text/xml; charset=utf-8", "\"" + action + "\"", body.ToString(), true));
            ns.AddNamespace("e", EnvelopeNs);
            XmlNode fault = reply.SelectSingleNode("/e:Envelope/e:Body/e:Fault", ns);
            if (fault != null)
            {
                XmlNode text = fault.SelectSingleNode("faultstring");
                throw new Exception(text != null ? text.InnerText : fault.InnerText);
            }
            XmlElement response = reply.SelectSingleNode("/e:Envelope/e:Body/*", ns) as XmlElement;
            XmlElement result = response == null ? null : response.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            return result == null ? null : result.InnerText;
        }

        private static string Get(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            return Read(request, false);
        }

        private static string Post(string url, string contentType, string soapAction, string text, bool soap)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = contentType;
            if (soapAction != null) request.Headers["SOAPAction"] = soapAction;
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            request.ContentLength = bytes.Length;
            using (Stream s = request.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
            return Read(request, soap);
        }

        /// <summary>The reply body; with soap, a status 500 (how a SOAP fault comes) is read too.</summary>
        private static string Read(HttpWebRequest request, bool soap)
        {
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                response = ex.Response as HttpWebResponse;
                if (!soap || response == null || (int)response.StatusCode != 500) throw;
            }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
