/*
 * Checks saving and opening parameter files through the menu, with the file dialogs answered ahead
 * of the click. A saved file starts with a [Settings] section of values in device units, which
 * opening converts to the unit currently shown. A file with a [P2x] section is read the older way,
 * its combo numbers taken as shown indexes without the device offsets.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace P2x.Tests
{
    public class ParameterFileTests
    {
        /// <summary>
        /// A fresh GUID keeps runs and tests from sharing a file.
        /// </summary>
        private static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "p2x-" + Guid.NewGuid() + extension);
        }

        private static void Open(App app, string file)
        {
            // The path must be queued before the click that opens the dialog.
            app.Dialogs.File(app.Get<OpenFileDialog>("ofd"), file);
            app.Click("tsmiOpen");
        }

        [Fact]
        public void SaveAsWritesTheFieldsAndOpenPutsThemBack()
        {
            using (App app = new App())
            {
                app.Get<TextBox>("ScalO").Text = "1000";
                app.Get<TextBox>("PRelai1").Text = "250";
                app.Get<TextBox>("Filter").Text = "100";
                app.Get<ComboBox>("DAC_Out").SelectedIndex = 2;
                string file = TempFile(".P2x");
                app.Dialogs.File(app.Get<SaveFileDialog>("sfd"), file);
                app.Click("tsmiSave");
                string[] lines = File.ReadAllLines(file);
                Assert.Equal("[Settings]", lines[0]);
                Assert.Contains("ScalO=1000", lines);
                Assert.Contains("PRelai1=250", lines);
                Assert.Contains("Filter=100", lines);
                Assert.Contains("DAC_Out=2", lines);
                Assert.Contains("Lang=2", lines);
                // Live readings and the code status are not saved to a file.
                Assert.DoesNotContain(lines, l => l.StartsWith("IP=") || l.StartsWith("LVF_Stat="));

                app.Get<TextBox>("ScalO").Text = "5";
                app.Get<ComboBox>("DAC_Out").SelectedIndex = 0;
                // Switching to hPa before opening shows the conversion: the saved 1000 Pa reads
                // 10,0 hPa and 250 Pa reads 2,5 hPa.
                app.Click("tsmiViewDhPa");
                Open(app, file);
                Assert.Equal("10,0", app.Text("ScalO"));
                Assert.Equal("2,5", app.Text("PRelai1"));
                Assert.Equal("100", app.Text("Filter"));
                Assert.Equal(2, app.Get<ComboBox>("DAC_Out").SelectedIndex);
            }
        }

        [Fact]
        public void OldFileIsReadFromAnySectionWithItsOffsets()
        {
            string file = TempFile(".P2x");
            File.WriteAllLines(file, new[] { "[P2x]", "Filter=200", "Lang=2", "RRelai1=1" });
            using (App app = new App())
            {
                Open(app, file);
                // In the old file Lang=2 and RRelai1=1 are taken as the combo indexes themselves.
                Assert.Equal("200", app.Text("Filter"));
                Assert.Equal(2, app.Get<ComboBox>("Lang").SelectedIndex);
                Assert.Equal(1, app.Get<ComboBox>("RRelai1").SelectedIndex);

                // The same keys in a current file are device values.
                File.WriteAllLines(file, new[] { "[Settings]", "Filter=200", "Lang=2", "RRelai1=1" });
                Open(app, file);
                // In a current file they are device values: language 2 is index 1, and relay mode
                // 1 is index 2.
                Assert.Equal(1, app.Get<ComboBox>("Lang").SelectedIndex);
                Assert.Equal(2, app.Get<ComboBox>("RRelai1").SelectedIndex);
            }
        }
    }
}
