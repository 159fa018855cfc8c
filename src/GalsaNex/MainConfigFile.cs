/*
 * Writes settings and form state into XML documents. ModifyRevision builds and saves a standalone
 * document holding a fixed necessaryCheck flag and the four parts of the deployed application
 * version. Each SaveToXml helper appends elements under the root of a document the caller
 * supplies, so the caller must create that root first and save the document afterwards. Each
 * control writer names its element after the control, and the font and color writers name theirs
 * from a caller-given prefix. Errors inside the helpers are caught and discarded, so a failed
 * write just leaves the document without that entry.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Deployment.Application;
using System.Management;
using System.Security;
namespace GalsaNex
{
    public class MainConfigFile
    {

        /// <summary>
        /// Builds a new document rather than editing an existing one, so each call replaces the
        /// whole saved file with the current values.
        /// </summary>
        public static void ModifyRevision()
        {
            // ApplicationDeployment.CurrentDeployment throws when the application is not running
            // as a ClickOnce deployment, and nothing here catches that, so the exception reaches
            // the caller and no file is written.
            Version rev = ApplicationDeployment.CurrentDeployment.CurrentVersion;
            XmlDocument nextConfigFile = new XmlDocument();
            XmlNode nodeRoot = nextConfigFile.CreateNode(XmlNodeType.Element, "Root", "");
            XmlNode nodeNecessaryCheck = nextConfigFile.CreateNode(XmlNodeType.Element, "necessaryCheck", "");
            XmlNode innerNodeNecessaryCheck = nextConfigFile.CreateNode(XmlNodeType.Text, "", "");
            // The flag is always written as "true", whatever its earlier value was.
            innerNodeNecessaryCheck.Value = "true";
            nodeNecessaryCheck.AppendChild(innerNodeNecessaryCheck);
            nodeRoot.AppendChild(nodeNecessaryCheck);
            XmlNode nodeRevisionMajor = nextConfigFile.CreateNode(XmlNodeType.Element, "major", "");
            XmlNode innerNodeRevisionMajor = nextConfigFile.CreateNode(XmlNodeType.Text, "", "");
            innerNodeRevisionMajor.Value = rev.Major.ToString();
            nodeRevisionMajor.AppendChild(innerNodeRevisionMajor);
            nodeRoot.AppendChild(nodeRevisionMajor);
            XmlNode nodeRevisionMinor = nextConfigFile.CreateNode(XmlNodeType.Element, "minor", "");
            XmlNode innerNodeRevisionMinor = nextConfigFile.CreateNode(XmlNodeType.Text, "", "");
            innerNodeRevisionMinor.Value = rev.Minor.ToString();
            nodeRevisionMinor.AppendChild(innerNodeRevisionMinor);
            nodeRoot.AppendChild(nodeRevisionMinor);
            XmlNode nodeRevisionBuild = nextConfigFile.CreateNode(XmlNodeType.Element, "build", "");
            XmlNode innerNodeRevisionBuild = nextConfigFile.CreateNode(XmlNodeType.Text, "", "");
            innerNodeRevisionBuild.Value = rev.Build.ToString();
            nodeRevisionBuild.AppendChild(innerNodeRevisionBuild);
            nodeRoot.AppendChild(nodeRevisionBuild);
            XmlNode nodeRevisionRevision = nextConfigFile.CreateNode(XmlNodeType.Element, "revision", "");
            XmlNode innerNodeRevisionRevision = nextConfigFile.CreateNode(XmlNodeType.Text, "", "");
            innerNodeRevisionRevision.Value = rev.Revision.ToString();
            nodeRevisionRevision.AppendChild(innerNodeRevisionRevision);
            nodeRoot.AppendChild(nodeRevisionRevision);
            // The root is attached to the document only after all of its children are built; the
            // saved file has no XML declaration because none is added.
            nextConfigFile.AppendChild(nodeRoot);
            // XmlDocument.Save overwrites any existing lastrevision.xml in that folder.
            nextConfigFile.Save(ShellFolder.TextAsImageDefaultFolder() + Path.DirectorySeparatorChar + "lastrevision.xml");

        }


        /// <summary>
        /// Stores a control's Text under an element named after the control, so two controls with
        /// the same Name give two elements with the same name.
        /// </summary>
        public static void SaveToXmlControlText(XmlDocument doc, Control ctrl)
        {
            try
            {
                // If the document has no root element, DocumentElement is null, and the
                // AppendChild call below throws into the empty catch, so nothing is written.
                XmlNode nodeConfig = doc.DocumentElement;
                string name = ctrl.Name;
                // Controls without a Name are skipped because an element needs a name.
                if (!String.IsNullOrEmpty(name))
                {
                    // A control name that is not a valid XML name makes CreateNode throw, and the
                    // catch drops the entry.
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, name, "");
                    XmlNode innerNode = doc.CreateNode(XmlNodeType.Text, "", "");
                    innerNode.Value = ctrl.Text;
                    node.AppendChild(innerNode);
                    nodeConfig.AppendChild(node);
                }
            }
            catch { }
        }

        public static void SaveToXmlCheckBox(XmlDocument doc, CheckBox ctrl)
        {
            try
            {
                XmlNode nodeConfig = doc.DocumentElement;
                string name = ctrl.Name;
                if (!String.IsNullOrEmpty(name))
                {
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, name, "");
                    XmlNode innerNode = doc.CreateNode(XmlNodeType.Text, "", "");
                    // bool.ToString writes "True" or "False", with a capital first letter.
                    innerNode.Value = ctrl.Checked.ToString();
                    node.AppendChild(innerNode);
                    nodeConfig.AppendChild(node);
                }
            }
            catch { }
        }

        public static void SaveToXmlCombobox(XmlDocument doc, ComboBox ctrl)
        {
            try
            {
                XmlNode nodeConfig = doc.DocumentElement;
                string name = ctrl.Name;
                if (!String.IsNullOrEmpty(name))
                {
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, name, "");
                    XmlNode innerNode = doc.CreateNode(XmlNodeType.Text, "", "");
                    // Stores the position in the list rather than the shown text, so -1 is written
                    // when nothing is selected, and the value points to a different item if the
                    // list order changes.
                    innerNode.Value = ctrl.SelectedIndex.ToString();
                    node.AppendChild(innerNode);
                    nodeConfig.AppendChild(node);
                }
            }
            catch { }
        }

        public static void SaveToXmlRadioButton(XmlDocument doc, RadioButton ctrl)
        {
            try
            {
                XmlNode nodeConfig = doc.DocumentElement;
                string name = ctrl.Name;
                if (!String.IsNullOrEmpty(name))
                {
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, name, "");
                    XmlNode innerNode = doc.CreateNode(XmlNodeType.Text, "", "");
                    // Each radio button gets its own element, so a group of three buttons writes
                    // three True/False entries rather than one choice.
                    innerNode.Value = ctrl.Checked.ToString();
                    node.AppendChild(innerNode);
                    nodeConfig.AppendChild(node);
                }
            }
            catch { }
        }

        public static void SaveToXmlNumericUpDown(XmlDocument doc, NumericUpDown ctrl)
        {
            try
            {
                XmlNode nodeConfig = doc.DocumentElement;
                string name = ctrl.Name;
                if (!String.IsNullOrEmpty(name))
                {
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, name, "");
                    XmlNode innerNode = doc.CreateNode(XmlNodeType.Text, "", "");
                    // Value is a decimal and ToString uses the current culture, so 1.5 may be
                    // written as "1,5" on some systems.
                    innerNode.Value = ctrl.Value.ToString();
                    node.AppendChild(innerNode);
                    nodeConfig.AppendChild(node);
                }
            }
            catch { }
        }

        /// <summary>
        /// Works the same way as SaveToXmlControlText, here typed for a Label.
        /// </summary>
        public static void SaveToXmlLabel(XmlDocument doc, Label ctrl)
        {
            try
            {
                XmlNode nodeConfig = doc.DocumentElement;
                string name = ctrl.Name;
                if (!String.IsNullOrEmpty(name))
                {
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, name, "");
                    XmlNode innerNode = doc.CreateNode(XmlNodeType.Text, "", "");
                    innerNode.Value = ctrl.Text;
                    node.AppendChild(innerNode);
                    nodeConfig.AppendChild(node);
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes four elements whose names share the given prefix; for name "title" they are
        /// titleFontFamily, titleFontSize, titleFontBold and titleFontItalic. Unlike the control
        /// writers, it does not check for an empty name, so an empty prefix gives plain FontFamily
        /// and so on.
        /// </summary>
        public static void SaveToXmlFont(XmlDocument doc, string name, string family, float size, bool bold, bool italic)
        {
            try
            {
                XmlNode nodeConfig = doc.DocumentElement;
                string fontfamilyname = name + "FontFamily";
                string fontsizename = name + "FontSize";
                string fontboldname = name + "FontBold";
                string fontitalicname = name + "FontItalic";
                //Family
                XmlNode node = doc.CreateNode(XmlNodeType.Element, fontfamilyname, "");
                XmlNode innerNode = doc.CreateNode(XmlNodeType.Text, "", "");
                innerNode.Value = family;
                node.AppendChild(innerNode);
                nodeConfig.AppendChild(node);
                //Size
                XmlNode nodesize = doc.CreateNode(XmlNodeType.Element, fontsizename, "");
                XmlNode innerNodesize = doc.CreateNode(XmlNodeType.Text, "", "");
                // The float size is formatted with the current culture, so 10.5 may be written
                // with a comma as its decimal separator.
                innerNodesize.Value = size.ToString();
                nodesize.AppendChild(innerNodesize);
                nodeConfig.AppendChild(nodesize);
                //Bold
                XmlNode nodebold = doc.CreateNode(XmlNodeType.Element, fontboldname, "");
                XmlNode innerNodebold = doc.CreateNode(XmlNodeType.Text, "", "");
                innerNodebold.Value = bold.ToString();
                nodebold.AppendChild(innerNodebold);
                nodeConfig.AppendChild(nodebold);
                //Italic
                XmlNode nodeitalic = doc.CreateNode(XmlNodeType.Element, fontitalicname, "");
                XmlNode innerNodeitalic = doc.CreateNode(XmlNodeType.Text, "", "");
                innerNodeitalic.Value = italic.ToString();
                nodeitalic.AppendChild(innerNodeitalic);
                // Elements are appended one at a time, so if an exception occurs partway through,
                // the entries already added stay in the document.
                nodeConfig.AppendChild(nodeitalic);
            }
            catch (Exception ex)
            { }
        }

        public static void SaveToXmlColor(XmlDocument doc, string name, Color color)
        {
            try
            {
                XmlNode nodeConfig = doc.DocumentElement;
                // Because "Color" is always appended, a null or empty name still gives a valid
                // element named just "Color".
                string namecolor = name + "Color";

                if (!String.IsNullOrEmpty(namecolor))
                {
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, namecolor, "");
                    XmlNode innerNode = doc.CreateNode(XmlNodeType.Text, "", "");
                    // ToArgb packs alpha, red, green and blue into one signed int, so opaque red
                    // (0xFFFF0000) is written as -65536; Color.FromArgb on that number gives the
                    // color back.
                    innerNode.Value = color.ToArgb().ToString();
                    node.AppendChild(innerNode);
                    nodeConfig.AppendChild(node);
                }
            }
            catch (Exception ex)
            { }
        }

    }
}
