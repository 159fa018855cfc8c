/*
 * Wraps the log service's SOAP ClickSimple operation, which sends one string either blocking
 * through Invoke or in the background through InvokeAsync. It also defines the frame model type
 * the service exchanges. The background path reports completion through ClickSimpleCompleted,
 * which is raised from the completion callback with the call's error, cancel flag and user state.
 */
namespace GalsaNex.s.rs {
    using System.ComponentModel;
    using System.Threading;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// Client proxy of the log web service, in the form a web reference generates; its address is
    /// the GalsaNex_s_rs_LogService setting.
    /// </summary>
    [WebServiceBinding(Name = "LogServiceSoap", Namespace = "http://tempuri.org/")]
    public class LogService : SoapHttpClientProtocol {
        private SendOrPostCallback ClickSimpleOperationCompleted;

        public LogService() {
            this.Url = GalsaNex.Properties.Settings.Default.GalsaNex_s_rs_LogService;
        }

        public event ClickSimpleCompletedEventHandler ClickSimpleCompleted;

        [SoapDocumentMethod("http://tempuri.org/ClickSimple", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public void ClickSimple(string s) {
            this.Invoke("ClickSimple", new object[] { s });
        }

        public void ClickSimpleAsync(string s) {
            // The callback delegate is created on the first background call and reused by every
            // later one.
            if (this.ClickSimpleOperationCompleted == null) {
                this.ClickSimpleOperationCompleted = new SendOrPostCallback(this.OnClickSimpleOperationCompleted);
            }
            // The user state is null, so handlers cannot tell overlapping calls apart. A failure
            // of the call is not thrown here; it arrives in the event's Error.
            this.InvokeAsync("ClickSimple", new object[] { s }, this.ClickSimpleOperationCompleted, null);
        }

        private void OnClickSimpleOperationCompleted(object arg) {
            // With no subscriber the completion, including any error it carries, is dropped.
            if (this.ClickSimpleCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.ClickSimpleCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    public delegate void ClickSimpleCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    /// <summary>
    /// A photo frame model as the web service sends it.
    /// </summary>
    [XmlType(Namespace = "http://tempuri.org/")]
    public class PhotoframeModel {
        public int Id { get; set; }

        public string Producer { get; set; }

        public string Model { get; set; }

        public double Diagonal { get; set; }
    }
}
