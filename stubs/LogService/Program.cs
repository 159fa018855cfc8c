// Stand-in for the log web service, a server that can't be had here: it listens at the default
// address of LogService's setting, answers the SOAP 1.1 ClickSimple call with its empty
// ClickSimpleResponse and prints each message that it receives; any other request gets an error.
namespace LogService {
    using System;
    using System.Net;
    using System.Text;
    using System.Xml;

    public class Program {
        public static void Main() {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:8733/");
            listener.Start();
            Console.WriteLine("Listening at http://localhost:8733/LogService.asmx");
            while (true) {
                HttpListenerContext context = listener.GetContext();
                HttpListenerRequest request = context.Request;
                HttpListenerResponse response = context.Response;
                XmlNode message = null;
                if (request.HttpMethod == "POST" && request.Url.AbsolutePath == "/LogService.asmx"
                    && request.Headers["SOAPAction"] == "\"http://tempuri.org/ClickSimple\"") {
                    try {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(request.InputStream);
                        message = doc.GetElementsByTagName("s", "http://tempuri.org/")[0];
                    }
                    catch (XmlException) {
                    }
                }
                if (message == null) {
                    response.StatusCode = 400;
                }
                else {
                    Console.WriteLine(message.InnerText);
                    byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><ClickSimpleResponse xmlns=\"http://tempuri.org/\" /></soap:Body></soap:Envelope>");
                    response.ContentType = "text/xml; charset=utf-8";
                    response.ContentLength64 = body.Length;
                    response.OutputStream.Write(body, 0, body.Length);
                }
                response.Close();
            }
        }
    }
}
