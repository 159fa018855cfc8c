/*
 * Drives FormWizardSelectDevice with six models, five from one producer and one from another. It
 * checks where the producer headers and tiles are placed, that checking a tile updates label1 and
 * leaves only that tile checked, and that button1 raises the chosen id (0 when none) and hides the
 * form. It also checks the ucDeviceInfo labels. Every test in the assembly runs one at a time
 * because of the collection attribute.
 */
using System.Linq;
using System.Windows.Forms;
using GalsaNex;
using GalsaNex.s.rs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalsaNex.Tests
{
    public class SelectDeviceTests
    {
        private static PhotoframeModel[] Models()
        {
            return new[]
            {
                new PhotoframeModel { Id = 1, Producer = "Kodak", Model = "W820", Diagonal = 8 },
                new PhotoframeModel { Id = 2, Producer = "Kodak", Model = "SV811", Diagonal = 8 },
                new PhotoframeModel { Id = 3, Producer = "Kodak", Model = "P720", Diagonal = 7 },
                new PhotoframeModel { Id = 4, Producer = "Kodak", Model = "EX1011", Diagonal = 10 },
                new PhotoframeModel { Id = 5, Producer = "Kodak", Model = "D830", Diagonal = 8 },
                new PhotoframeModel { Id = 6, Producer = "Philips", Model = "SPF4008", Diagonal = 8 },
            };
        }

        [Fact]
        public void WizardPlacesHeadersAndTilesAndRaisesTheCheckedTile()
        {
            using (var form = new FormWizardSelectDevice(Models()))
            {
                Control panel = form.Controls["panel1"];
                Control label1 = form.Controls["label1"];
                var headers = panel.Controls.OfType<Label>().Select(l => l.Text + "@" + l.Top).ToArray();
                // Each producer gets a header label. Kodak's five tiles fill two rows, at 30 and
                // 160, so the Philips header lands one row step further down, at 160 + 130 = 290.
                Assert.Equal(new[] { "Kodak@0", "Philips@290" }, headers);
                var tiles = panel.Controls.OfType<DeviceInfo>().ToArray();
                // Four tiles fit in a row at 150 px steps, so Kodak's fifth tile wraps to x 0 on
                // the next row. The Philips tile sits 30 px under its header, at 290 + 30 = 320.
                Assert.Equal(new[] { "1:0,30", "2:150,30", "3:300,30", "4:450,30", "5:0,160", "6:0,320" },
                    tiles.Select(t => t.Id_model + ":" + t.Left + "," + t.Top).ToArray());

                int raised = -1;
                form.OnSelectComplete += id => raised = id;
                form.Show();
                tiles[1].Checked = true;
                // Radio buttons in different tiles sit in separate containers and do not clear
                // each other. The assertion below therefore expects the wizard itself to uncheck
                // the second tile.
                tiles[5].Checked = true;
                Assert.Equal("Selected photoframe: Philips SPF4008", label1.Text);
                Assert.Equal(new[] { 6 }, tiles.Where(t => t.Checked).Select(t => t.Id_model).ToArray());
                ((Button)form.Controls["button1"]).PerformClick();
                // The raised id is that of the last tile checked, 6.
                Assert.Equal(6, raised);
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void SelectWithNothingCheckedRaisesZero()
        {
            using (var form = new FormWizardSelectDevice(Models()))
            {
                int raised = -1;
                form.OnSelectComplete += id => raised = id;
                form.Show();
                ((Button)form.Controls["button1"]).PerformClick();
                // With no tile checked, the event still fires, carrying 0.
                Assert.Equal(0, raised);
            }
        }

        [Fact]
        public void DeviceSummaryShowsProducerModelAndInches()
        {
            using (var summary = new ucDeviceInfo(new PhotoframeModel { Producer = "Kodak", Model = "W820", Diagonal = 7 }))
            {
                Assert.Equal("Kodak", summary.Controls["lblProducer"].Text);
                Assert.Equal("W820", summary.Controls["lblModel"].Text);
                // A whole-number diagonal prints without decimals, followed by the inch mark.
                Assert.Equal("7\"", summary.Controls["lblDiagonal"].Text);
            }
        }
    }
}
