using System;
using System.IO;
using Microsoft.Win32;
using Xunit;
using ZENRETIX;

namespace Tests
{
    [Collection("registry")]
    public class iEM3275StartTests : IDisposable
    {
        const string Meter = "iEM3275 Meter";
        const string Key = @"HKEY_LOCAL_MACHINE\SOFTWARE\Zallanex Electric\iEM3275 LNS Plugin";
        readonly string root = Path.Combine(Path.GetTempPath(), "lw" + Guid.NewGuid().ToString("N"));

        public iEM3275StartTests()
        {
            Repo.SetupLonWorks(root);
            // The new device-interface files are still in Temp, where the setup put them.
            Registry.SetValue(Key, "XIFPath", root + "/import/Zallanex Electric/Temp/");
        }

        public void Dispose() { Directory.Delete(root, true); }

        [Fact]
        public void RegPluginImportsTheTemplateAndAddsBothCommandsOnceDeregPluginRemovesThem()
        {
            using (PluginHarness lns = new PluginHarness())
            {
                PluginHarness.Run(typeof(iEM3275PluginObject), "/RegPlugin");
                PluginHarness.Run(typeof(iEM3275PluginObject), "/RegPlugin");

                Assert.Equal(new[] { "Zallanex Electric iEM3275 Energy Meter Browse", "Zallanex Electric iEM3275 Energy Meter Configure" },
                    lns.TemplateApps("8000141500000401"));
                Assert.Contains("MELSALIO iEM3275 Device Plug-in", lns.SystemApps());

                PluginHarness.Run(typeof(iEM3275PluginObject), "/DeregPlugin");

                Assert.Empty(lns.TemplateApps("8000141500000401"));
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
                PluginHarness.Run(typeof(iEM3275PluginObject), "/RegPlugin");

                Assert.Contains("Could Not Import The iEM3275 Device Template", string.Join("|", boxes.Texts));
                Assert.Empty(lns.Saved.Element("templates").Elements());
            }
        }

        [Fact]
        public void BrowseStartLogsTestsStartsPollingAndShowsMeterInfo()
        {
            using (PluginHarness lns = new PluginHarness())
            {
                lns.Browse(typeof(iEM3275PluginObject), Meter);

                Assert.True(PluginHarness.Pump(() => lns.Text("tbSerialNumber") == "1521000456"));
                Assert.Contains("AppDevice: \"iEM3275 Meter\"", lns.Text("textBoxMain"));
                Assert.Contains("...Device Responsive.", lns.Text("textBoxMain"));
                Assert.Contains("Polling Thread Started", lns.Text("textBoxMain"));
                Assert.Equal("Device test passed!", lns.Field<System.Windows.Forms.ToolStripStatusLabel>("toolStripStatusLabel1").Text);
                Assert.Equal("iEM3275", lns.Text("tbMeterModel"));
                Assert.Equal("2.1.4", lns.Text("tbFirmwareVer"));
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
            const string device = "programId=\"8000141500000401\" commissioned=\"true\" test=\"0\"";
            using (PluginHarness lns = new PluginHarness(xml => value.StartsWith("mgmtMode")
                ? xml.Replace(value, changed) : xml.Replace(device, device.Replace(value, changed))))
            {
                lns.Browse(typeof(iEM3275PluginObject), Meter);

                Assert.True(PluginHarness.Pump(() => lns.Text("textBoxMain").Contains(message)));
                Assert.False(lns.Polling);
                Assert.NotEqual("1521000456", lns.Text("tbSerialNumber"));
            }
        }

        [Fact]
        public void PreUninstallRemovesTheSystemAppAndTheTemplateCommands()
        {
            using (PluginHarness lns = new PluginHarness())
            {
                PluginHarness.Run(typeof(iEM3275PluginObject), "/RegPlugin");
                UnregisterForm form = new UnregisterForm();
                form.device = lns.Open(typeof(iEM3275PluginObject), Meter);
                using (PluginHarness.Answer("Yes"))
                    form.RunPreUninstall();

                Assert.Empty(lns.SystemApps());
                Assert.Empty(lns.TemplateApps("8000141500000401"));
                Assert.Equal(2, form.Controls.Find("tb_UnregisterResults", true)[0].Text.Split(new[] { "Done!" }, StringSplitOptions.None).Length - 1);
                form.Dispose();
            }
        }

        [Fact]
        public void PreUninstallWithNothingRegisteredSaysNotFoundAndFailed()
        {
            using (PluginHarness lns = new PluginHarness())
            {
                UnregisterForm form = new UnregisterForm();
                form.device = lns.Open(typeof(iEM3275PluginObject), Meter);
                using (PluginHarness.Answer("Yes"))
                    form.RunPreUninstall();

                string results = form.Controls.Find("tb_UnregisterResults", true)[0].Text;
                Assert.Contains("Not Found.", results);
                Assert.Contains("Failed." + Environment.NewLine + "Error Getting iEM3275 device template.", results);
                form.Dispose();
            }
        }
    }
}
