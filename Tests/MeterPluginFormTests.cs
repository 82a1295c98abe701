using System;
using System.Reflection;
using System.Windows.Forms;
using Echelon.LNS.Interop;
using Xunit;
using ZENRETIX;

namespace Tests
{
    public class iEM3275FormTests : MeterFormTests
    {
        protected override Type PluginType { get { return typeof(iEM3275PluginObject); } }
        protected override string Meter { get { return "iEM3275 Meter"; } }
        protected override string ExitHandler { get { return "exitToolStripMenuItem_Click"; } }
        protected override int WiringChoice { get { return 16; } }
        protected override string WiringCommand { get { return "000B" + "0032" + "00000190" + "0064" + "0003" + "0064" + "0005" + "0002"; } }

        [Fact]
        public void MeterStatusShowsTheVtAndCtWiring()
        {
            lns.Open(PluginType, Meter);
            lns.Poll(3);

            Assert.Equal("3PH4W (3 VTs)", lns.Text("tbVTConnType"));
            Assert.Equal("3", lns.Text("tbCTNum"));
            Assert.Equal("3", lns.Text("tbVTNum"));
            Assert.Equal("400", lns.Text("tbVTPrimary"));
            Assert.Equal("100", lns.Text("tbVTSecondary"));
            Assert.Equal("100", lns.Text("tbCTPrimary"));
            Assert.Equal("5", lns.Text("tbCTSecondary"));
        }

        [Fact]
        public void MeterConfigReadsTheVtAndCtChoices()
        {
            EnterMeterConfig();

            Assert.Equal("100", lns.Text("cbVtSecondary"));
            Assert.Equal("5", lns.Text("cbCtSecondary"));
            Assert.Equal(400, lns.Field<NumericUpDown>("numVtPrimary").Value);
            Assert.Equal(100, lns.Field<NumericUpDown>("numCtPrimary").Value);
        }

        [Fact]
        public void SetWireWithVtPrimaryBelowSecondarySendsNothing()
        {
            EnterMeterConfig();
            lns.Field<NumericUpDown>("numVtPrimary").Value = 100;
            lns.Field<ComboBox>("cbVtSecondary").SelectedIndex = 3;

            Assert.Equal(2, lns.Call("CheckSetupWireinfo"));
            using (PluginHarness.Answer("Yes"))
                lns.Call("WireCommand_Click", null, EventArgs.Empty);
            Assert.Equal("Vt primary value should be [Vt Secondary - 1000000]", Status);
            Assert.Equal("0", Sent("nciCfgWiring"));
        }

        [Theory]
        [InlineData("nciSystemType", "99")]
        [InlineData("nciVtSecondary", "999")]
        public void SetWireWithAValueTheListLacksSendsNothing(string variable, string value)
        {
            EnterMeterConfig(variable, value);

            using (PluginHarness.Answer("Yes"))
                lns.Call("WireCommand_Click", null, EventArgs.Empty);
            Assert.Equal("Invalid value contained", Status);
            Assert.Equal("0", Sent("nciCfgWiring"));
        }

        [Fact]
        public void PropagationSettingsShowTimesTenAndApplyWritesOnlyTheChanged()
        {
            LcaAppDevice device = lns.Open(PluginType, Meter);
            using (Form settings = (Form)Activator.CreateInstance(PluginType.Assembly.GetType("ZENRETIX.ConfigPropertyForm")))
            {
                const BindingFlags members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
                settings.GetType().GetField("device").SetValue(settings, device);
                settings.GetType().GetMethod("PreLoadPropagation").Invoke(settings, null);
                NumericUpDown power = (NumericUpDown)settings.GetType().GetField("numnciAllPower", members).GetValue(settings);
                Assert.Equal(15, power.Value);

                power.Value = 20;
                // A per-second limit typed above the 16-bit variable's range is taken as 65535.
                NumericUpDown perSecond = (NumericUpDown)settings.GetType().GetField("numnciMaxNvSntPerSec", members).GetValue(settings);
                perSecond.Text = "70000";
                typeof(UpDownBase).GetProperty("UserEdit", members).SetValue(perSecond, true);
                settings.GetType().GetMethod("SetPropagationValues", members).Invoke(settings, null);

                Assert.Equal("2", Sent("nciAllPower"));
                Assert.Equal("2.5", Sent("nciAllEnergy"));
                Assert.Equal("65535", Sent("nciMaxNvSntPerSe"));
            }
        }

        [Fact]
        public void AboutShowsTheBannerAndThePluginsNameAndVersion()
        {
            using (Form about = (Form)Activator.CreateInstance(PluginType.Assembly.GetType("ZENRETIX.About")))
            {
                Assert.Contains("ZENRETIX.iEM3275Plugin", about.Controls[1].Text);
                Assert.Contains("Version 1.0", about.Controls[1].Text);
                Assert.NotNull(((PictureBox)about.Controls[0]).Image);
            }
        }

    }

    public class iEM3175FormTests : MeterFormTests
    {
        protected override Type PluginType { get { return typeof(iEM3175PluginObject); } }
        protected override string Meter { get { return "iEM3175 Meter"; } }
        protected override string ExitHandler { get { return "exitToolStripMenuItem1_Click"; } }
        protected override int WiringChoice { get { return 5; } }
        // Set Wire sends its fixed 5 A CT and 100 V VT values.
        protected override string WiringCommand { get { return "000B" + "0032" + "00000064" + "0064" + "0000" + "0005" + "0005" + "0000"; } }
    }
}
