using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ZENRETIX;

namespace Tests
{
    /// <summary>Registration, the browse start and the pre-uninstall of a plug-in, on its own code.</summary>
    public abstract class MeterStartTests : IDisposable
    {
        protected abstract Type PluginType { get; }
        protected abstract string Model { get; }
        protected abstract string ProgramId { get; }
        protected abstract string Serial { get; }
        string Meter { get { return Model + " Meter"; } }
        string Key { get { return @"HKEY_LOCAL_MACHINE\SOFTWARE\Zallanex Electric\" + Model + " LNS Plugin"; } }
        readonly string root = Path.Combine(Path.GetTempPath(), "lw" + Guid.NewGuid().ToString("N"));

        protected MeterStartTests()
        {
            Repo.SetupLonWorks(root);
            // The new device-interface files are still in Temp, where the setup put them.
            Registry.SetValue(Key, "XIFPath", root + "/import/Zallanex Electric/Temp/");
        }

        public void Dispose() { Directory.Delete(root, true); }


        /// <summary>The plug-in's own pre-uninstall form, run on its device.</summary>
        string PreUninstall(PluginHarness lns)
        {
            using (Form form = (Form)Activator.CreateInstance(PluginType.Assembly.GetType("ZENRETIX.UnregisterForm")))
            {
                form.GetType().GetField("device").SetValue(form, lns.Open(PluginType, Meter));
                using (PluginHarness.Answer("Yes"))
                    form.GetType().GetMethod("RunPreUninstall").Invoke(form, null);
                return form.Controls.Find("tb_UnregisterResults", true)[0].Text;
            }
        }

        [Fact]
        public void RegPluginImportsTheTemplateAndAddsBothCommandsOnceDeregPluginRemovesThem()
        {
            using (PluginHarness lns = new PluginHarness())
            {
                PluginHarness.Run(PluginType, "/RegPlugin");
                PluginHarness.Run(PluginType, "/RegPlugin");

                Assert.Equal(new[] { "Zallanex Electric " + Model + " Energy Meter Browse", "Zallanex Electric " + Model + " Energy Meter Configure" },
                    lns.TemplateApps(ProgramId));
                Assert.Contains("MELSALIO " + Model + " Device Plug-in", lns.SystemApps());

                PluginHarness.Run(PluginType, "/DeregPlugin");

                Assert.Empty(lns.TemplateApps(ProgramId));
                Assert.Empty(lns.SystemApps());
            }
        }

        [Fact]
        public void RegPluginWithoutXifPathSaysCouldNotImportAndAddsNoCommand()
        {
            Registry.SetValue(Key, "XIFPath", "");
            using (PluginHarness lns = new PluginHarness())
            using (PluginHarness.MessageBoxAnswer boxes = PluginHarness.Answer("OK"))
            {
                PluginHarness.Run(PluginType, "/RegPlugin");

                Assert.Contains("Could Not Import The " + Model + " Device Template", string.Join("|", boxes.Texts));
                Assert.Empty(lns.Saved.Element("templates").Elements());
            }
        }

        [Fact]
        public void BrowseStartLogsTestsStartsPollingAndShowsMeterInfo()
        {
            using (PluginHarness lns = new PluginHarness())
            {
                lns.Browse(PluginType, Meter);

                // The firmware version is the last box the start sets.
                Assert.True(PluginHarness.Pump(() => lns.Text("tbFirmwareVer") == "2.1.4"));
                Assert.Equal(Serial, lns.Text("tbSerialNumber"));
                Assert.Contains("AppDevice: \"" + Meter + "\"", lns.Text("textBoxMain"));
                Assert.Contains("...Device Responsive.", lns.Text("textBoxMain"));
                Assert.Contains("Polling Thread Started", lns.Text("textBoxMain"));
                Assert.Equal("Device test passed!", lns.Field<System.Windows.Forms.ToolStripStatusLabel>("toolStripStatusLabel1").Text);
                Assert.Equal(Model, lns.Text("tbMeterModel"));
                Assert.Equal("1.4", lns.Text("tbLonWorksVer"));
                Assert.Equal("Zallanex Electric", lns.Text("tbManufacture"));
                Assert.Equal("2025/06/18", lns.Text("tbManufactureDT"));
            }
        }

        [Theory]
        [InlineData("test=\"0\"", "test=\"7\"", "test result = 7")]
        [InlineData("commissioned=\"true\"", "commissioned=\"false\"", "Device has not been commissioned.")]
        [InlineData("mgmtMode=\"Match\"", "mgmtMode=\"DeferConfigUpdates\"", "(OffNet)")]
        public void BrowseStartOnAnUnreadyDeviceSaysWhyAndDoesNotPoll(string value, string changed, string message)
        {
            string device = "programId=\"" + ProgramId + "\" commissioned=\"true\" test=\"0\"";
            using (PluginHarness lns = new PluginHarness(xml => value.StartsWith("mgmtMode")
                ? xml.Replace(value, changed) : xml.Replace(device, device.Replace(value, changed))))
            {
                lns.Browse(PluginType, Meter);

                Assert.True(PluginHarness.Pump(() => lns.Text("textBoxMain").Contains(message) && lns.Field<ToolStripStatusLabel>("toolStripStatusLabel1").Text != ""));
                Assert.False(lns.Polling);
                Assert.NotEqual(Serial, lns.Text("tbSerialNumber"));
            }
        }

        [Fact]
        public void PreUninstallRemovesTheSystemAppAndTheTemplateCommands()
        {
            using (PluginHarness lns = new PluginHarness())
            {
                PluginHarness.Run(PluginType, "/RegPlugin");
                string results = PreUninstall(lns);

                Assert.Empty(lns.SystemApps());
                Assert.Empty(lns.TemplateApps(ProgramId));
                Assert.Equal(2, results.Split(new[] { "Done!" }, StringSplitOptions.None).Length - 1);
            }
        }

        [Fact]
        public void PreUninstallWithNothingRegisteredSaysNotFoundAndFailed()
        {
            using (PluginHarness lns = new PluginHarness())
            {
                string results = PreUninstall(lns);

                Assert.Contains("Not Found.", results);
                Assert.Contains("Failed." + Environment.NewLine + "Error Getting " + Model + " device template.", results);
            }
        }
    }

    public class iEM3275StartTests : MeterStartTests
    {
        protected override Type PluginType { get { return typeof(iEM3275PluginObject); } }
        protected override string Model { get { return "iEM3275"; } }
        protected override string ProgramId { get { return "8000141500000401"; } }
        protected override string Serial { get { return "1521000456"; } }
    }

    public class iEM3175StartTests : MeterStartTests
    {
        protected override Type PluginType { get { return typeof(iEM3175PluginObject); } }
        protected override string Model { get { return "iEM3175"; } }
        protected override string ProgramId { get { return "8000141500000400"; } }
        protected override string Serial { get { return "1521000123"; } }
    }
}
