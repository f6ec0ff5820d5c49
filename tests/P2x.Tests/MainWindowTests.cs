/*
 * Checks the main window without a device: the German texts at start, switching the language,
 * choosing the COM port, switching the shown pressure and flow units, and the version item.
 * Settings meant to persist are checked after App.Settings.Reload, so the assertion sees the
 * stored value rather than only the one in memory.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace P2x.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartShowsTheDisconnectedWindowInTheSavedLanguage()
        {
            using (App app = new App())
            {
                // Without a connection the status is red and says the link is down, and the window
                // comes up in German.
                ToolStripStatusLabel status = app.Get<ToolStripStatusLabel>("tsslStatus");
                Assert.Equal("Verbindung zu P2x getrennt", status.Text.Trim());
                Assert.Equal(Color.Red, status.BackColor);
                Assert.Equal(new[] { "Einstellungen", "Diagramm", "Log" }, app.Get<TabControl>("tcMain").TabPages.Cast<TabPage>().Select(p => p.Text.Trim()));
                Assert.Equal("Verbinden", app.Text("bConnect").Trim());
                // The range in brackets that a connected window adds to this label is absent here.
                Assert.Equal("Unten [Pa]", app.Text("lScalU").Trim());
            }
        }

        [Fact]
        public void LanguageItemRelabelsTheWindowAndIsSaved()
        {
            using (App app = new App())
            {
                // The English item also sets the device language combo, the two menu checks and
                // the thread culture, en-GB.
                app.Click("tsmiLangE");
                Assert.Equal(new[] { "Connect", "Load", "Store" }, new[] { "bConnect", "bLoad", "bSend" }.Select(b => app.Text(b).Trim()));
                Assert.Equal("English", app.Get<ComboBox>("Lang").Text.Trim());
                Assert.True(app.Get<ToolStripMenuItem>("tsmiLangE").Checked);
                Assert.False(app.Get<ToolStripMenuItem>("tsmiLangD").Checked);
                Assert.Equal("en-GB", System.Threading.Thread.CurrentThread.CurrentCulture.Name);
                App.Settings.Reload();
                Assert.Equal("E", App.Settings["Lang"]);
            }
        }

        [Fact]
        public void ComPortMenuListsThePortsAndSavesTheOneClicked()
        {
            using (new Line(false))
            using (App app = new App())
            {
                // Another port is saved first, so the test port's item starts unchecked.
                App.Settings["ComPort"] = "COM1";
                app.Click("tsmiComPort");
                // Single fails unless exactly one item carries Line.PortName.
                ToolStripMenuItem port = app.Get<ToolStripMenuItem>("tsmiComPort").DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == Line.PortName);
                Assert.False(port.Checked);
                port.PerformClick();
                Assert.True(port.Checked);
                App.Settings.Reload();
                Assert.Equal(Line.PortName, App.Settings["ComPort"]);
            }
        }

        [Fact]
        public void UnitItemConvertsValuesAndLabelsAndIsSaved()
        {
            using (App app = new App())
            {
                app.Get<TextBox>("ScalO").Text = "1000";
                app.Get<TextBox>("PRelai1").Text = "250";
                // The fields are converted, not only relabelled: 1000 Pa is 1,00 kPa and 250 Pa is
                // 0,25 kPa.
                app.Click("tsmiViewDkPa");
                Assert.Equal("1,00", app.Text("ScalO"));
                Assert.Equal("0,25", app.Text("PRelai1"));
                Assert.Equal("Oben [kPa]", app.Text("lScalO").Trim());
                App.Settings.Reload();
                Assert.Equal("kPa", App.Settings["UnitD"]);

                // Index 3 is mbar, where the same 1000 Pa reads 10,0.
                app.Get<ComboBox>("cbChangeUnitD").SelectedIndex = 3;
                Assert.Equal("10,0", app.Text("ScalO"));
                Assert.Equal("Oben [mbar]", app.Text("lScalO").Trim());

                // The device unit combo switches the view to the flow units.
                app.Get<ComboBox>("UnitD").SelectedIndex = 10;
                // Code 10 is a flow unit, so the m³/h view item is checked and the volume-flow
                // label follows.
                Assert.True(app.Get<ToolStripMenuItem>("tsmiViewVSm3_h").Checked);
                Assert.Equal("Volumenstr. bei max. Skalierwert [m³/h]", app.Text("lScalVS").Trim());
            }
        }

        [Fact]
        public void VersionItemShowsTheVersion()
        {
            using (App app = new App())
            {
                // Compared after trimming, so padding around the menu text does not matter.
                Assert.Equal("Ver. 5.11", app.Get<ToolStripMenuItem>("tsmiVersionSoftware").Text.Trim());
            }
        }
    }
}
