/*
 * Tests MainConfigFile's writers. Each SaveToXml helper appends elements under the document's root
 * element, named after the control or the given prefix. A document with no root is left unchanged
 * and no exception is thrown. ModifyRevision writes lastrevision.xml in the program's folder,
 * carrying the version that ApplicationDeployment.CurrentDeployment reports.
 */
using System.Deployment.Application;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using GalsaNex;
using Xunit;

namespace GalsaNex.Tests
{
    public class MainConfigFileTests
    {
        [Fact]
        public void SaveToXmlHelpersWriteOneElementEach()
        {
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("Config"));
            var combo = new ComboBox { Name = "Mode" };
            combo.Items.AddRange(new object[] { "a", "b" });
            // The combo box is saved as its selected index, not its item text, so selecting "b"
            // yields Mode=1.
            combo.SelectedIndex = 1;

            MainConfigFile.SaveToXmlControlText(doc, new TextBox { Name = "Title", Text = "Hello" });
            MainConfigFile.SaveToXmlCheckBox(doc, new CheckBox { Name = "Wrap", Checked = true });
            MainConfigFile.SaveToXmlCombobox(doc, combo);
            MainConfigFile.SaveToXmlRadioButton(doc, new RadioButton { Name = "Left", Checked = false });
            MainConfigFile.SaveToXmlNumericUpDown(doc, new NumericUpDown { Name = "Pages", Value = 3 });
            MainConfigFile.SaveToXmlLabel(doc, new Label { Name = "Caption", Text = "Cap" });
            // A control with an empty Name adds no element, which is why the expected list has no
            // entry for this call.
            MainConfigFile.SaveToXmlControlText(doc, new TextBox { Text = "unnamed" });
            // A font expands into four elements: the prefix plus FontFamily, FontSize, FontBold
            // and FontItalic. The size 12f prints as 12.
            MainConfigFile.SaveToXmlFont(doc, "Body", "Arial", 12f, true, false);
            // A color is stored as its ARGB integer. White is 0xFFFFFFFF, which as a signed int is
            // -1.
            MainConfigFile.SaveToXmlColor(doc, "Back", Color.White);

            Assert.Equal(new[] {
                "Title=Hello", "Wrap=True", "Mode=1", "Left=False", "Pages=3", "Caption=Cap",
                "BodyFontFamily=Arial", "BodyFontSize=12", "BodyFontBold=True", "BodyFontItalic=False",
                "BackColor=-1" },
                doc.DocumentElement.ChildNodes.Cast<XmlNode>().Select(n => n.Name + "=" + n.InnerText).ToArray());
        }

        [Fact]
        public void SaveToXmlWithoutARootThrowsNothing()
        {
            var doc = new XmlDocument();
            MainConfigFile.SaveToXmlControlText(doc, new TextBox { Name = "Title", Text = "Hello" });
            MainConfigFile.SaveToXmlFont(doc, "Body", "Arial", 12f, true, false);
            MainConfigFile.SaveToXmlColor(doc, "Back", Color.White);
            Assert.Null(doc.DocumentElement);
        }

        [Fact]
        public void ModifyRevisionWritesTheDeployedVersion()
        {
            string path = Path.Combine(ShellFolder.TextAsImageDefaultFolder(), "lastrevision.xml");
            // The file is deleted first so the test reads what ModifyRevision wrote, not an
            // earlier copy. File.Delete does nothing when the file is absent.
            File.Delete(path);
            MainConfigFile.ModifyRevision();

            var version = ApplicationDeployment.CurrentDeployment.CurrentVersion;
            var doc = new XmlDocument();
            doc.Load(path);
            // necessaryCheck comes first as true, followed by major, minor, build and revision in
            // that order.
            Assert.Equal(new[] {
                "necessaryCheck=true", "major=" + version.Major, "minor=" + version.Minor,
                "build=" + version.Build, "revision=" + version.Revision },
                doc.DocumentElement.ChildNodes.Cast<XmlNode>().Select(n => n.Name + "=" + n.InnerText).ToArray());
        }
    }
}
