/*
 * Checks WS error reporting against an HttpListener bound to the log service's default address. A
 * report must arrive as a ClickSimple SOAP post whose text carries the point number, the message
 * and the culture. A report that the service rejects, or that nothing receives, must be appended
 * to log.txt instead. LogEntryAfter snapshots the log before a send and polls until it grows.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using GalsaNex;
using Xunit;

namespace GalsaNex.Tests
{
    public class WSTests
    {
        /// <summary>
        /// Matches the host and port of the GalsaNex_s_rs_LogService default, so the proxy reaches
        /// this listener unless a .config overrides the address.
        /// </summary>
        private const string Address = "http://localhost:8733/";

        [Fact]
        public void ErrorReportReachesTheLogService()
        {
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(Address);
                listener.Start();
                // The accept is started before the report is sent. The wait below then allows up
                // to 10 seconds for a report that is sent in the background.
                var pending = listener.BeginGetContext(null, null);

                WS.ErrorSendToWS(new InvalidOperationException("disk full"), 42);

                Assert.True(pending.AsyncWaitHandle.WaitOne(10000), "no request reached the service");
                var context = listener.EndGetContext(pending);
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                Assert.Equal("/LogService.asmx", context.Request.Url.AbsolutePath);
                Assert.Equal("\"http://tempuri.org/ClickSimple\"", context.Request.Headers["SOAPAction"]);
                Assert.Contains("FRIENDLY: 42", body);
                Assert.Contains("MESSAGE: disk full", body);
                Assert.Contains("INFORMATION : ", body);
                Assert.Contains("CULTURE INFO : " + System.Globalization.CultureInfo.InstalledUICulture.EnglishName, body);
                // An empty ClickSimpleResponse completes the SOAP call normally.
                byte[] answer = Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><ClickSimpleResponse xmlns=\"http://tempuri.org/\" /></soap:Body></soap:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        [Fact]
        public void FailedReportIsAppendedToTheLogFile()
        {
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(Address);
                listener.Start();
                string entry = LogEntryAfter(() =>
                {
                    WS.ErrorSendToWS("refused by the service");
                    // Calling GetContext on the same thread right after the send relies on
                    // ErrorSendToWS returning before the service answers; a send that waited for
                    // the reply would hang here.
                    var context = listener.GetContext();
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                });
                // The 500 reply without a SOAP body makes the call fail, and the failure is logged
                // under point 3.
                Assert.Contains("POINT: 3", entry);
            }
            // Once the listener is disposed, nothing listens on the port. The connection then
            // fails, and the logged entry names a WebException.
            Assert.Contains("WebException", LogEntryAfter(() => WS.ErrorSendToWS("nothing listening")));
        }

        /// <summary>
        /// Returns the text appended to log.txt after send runs, polling every 100 ms for about 10
        /// seconds, or an empty string if nothing was added. This comparison holds only while the
        /// file only grows.
        /// </summary>
        private static string LogEntryAfter(Action send)
        {
            string path = Path.Combine(ShellFolder.TextAsImageDefaultFolder(), "log.txt");
            string before = File.Exists(path) ? File.ReadAllText(path) : "";
            send();
            for (int i = 0; i < 100; i++)
            {
                string now = File.Exists(path) ? File.ReadAllText(path) : "";
                if (now.Length > before.Length)
                    return now.Substring(before.Length);
                Thread.Sleep(100);
            }
            return "";
        }
    }
}
