namespace SelectDevice {
    using System;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using GalsaNex;
    using GalsaNex.s.rs;

    /// <summary>
    /// Opens the photo frame wizard with one model per argument, "Producer;Model;Diagonal", and
    /// prints the choice and the settings document it is saved into.
    /// </summary>
    public class Program {
        [STAThread]
        public static void Main(string[] args) {
            try {
                PhotoframeModel[] models = new PhotoframeModel[args.Length];
                for (int i = 0; i < args.Length; i++) {
                    string[] parts = args[i].Split(';');
                    models[i] = new PhotoframeModel { Id = i + 1, Producer = parts[0], Model = parts[1], Diagonal = double.Parse(parts[2], CultureInfo.InvariantCulture) };
                }
                FormWizardSelectDevice form = new FormWizardSelectDevice(models);
                form.OnSelectComplete += delegate (int id) {
                    PhotoframeModel chosen = Array.Find(models, m => m.Id == id);
                    Console.WriteLine(chosen == null ? "Nothing was chosen (id 0)" : "Chosen: " + id + " " + chosen.Producer + " " + chosen.Model);
                    XmlDocument doc = new XmlDocument();
                    doc.AppendChild(doc.CreateElement("Config"));
                    MainConfigFile.SaveToXmlLabel(doc, new Label { Name = "PhotoframeId", Text = id.ToString() });
                    Console.WriteLine(doc.OuterXml);
                };
                Application.Run(form);
            }
            catch (Exception ex) {
                Console.WriteLine("Error: " + ex.Message);
                WS.ErrorSendToWS(ex, 1);
                // The report is sent asynchronously; give it time before the process ends.
                Thread.Sleep(3000);
            }
        }
    }
}
