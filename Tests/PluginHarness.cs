using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Echelon.LNS.Interop;
using Echelon.LNS.Plugin;
using Echelon.LNS.Plugin.Framework;

namespace Tests
{
    /// <summary>
    /// Starts a plug-in on a copy of the sample network as the LNS host does, and reaches into its
    /// form for the tests.
    /// </summary>
    class PluginHarness : IDisposable
    {
        const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        public readonly string NetworkFile = Path.Combine(Path.GetTempPath(), "net" + Guid.NewGuid().ToString("N") + ".xml");
        public PluginObjectBase Plugin;
        public PluginFormBase Form { get { return Plugin.PluginForm; } }

        public PluginHarness(Func<string, string> edit = null)
        {
            string xml = File.ReadAllText(Path.Combine(Repo.Root, "stubs/LNS/sample-network.xml"));
            File.WriteAllText(NetworkFile, edit == null ? xml : edit(xml));
            Environment.SetEnvironmentVariable("LNS_NETWORK", NetworkFile);
        }

        /// <summary>Runs the plug-in program's Main with these arguments, in this process.</summary>
        public static void Run(Type pluginType, params string[] args)
        {
            pluginType.Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        public XElement Saved { get { return XDocument.Load(NetworkFile).Root.Element("system"); } }

        /// <summary>The names of the apps of the templates with this program ID, as saved.</summary>
        public string[] TemplateApps(string programId)
        {
            return Saved.Element("templates").Elements("template").Where(t => (string)t.Attribute("programId") == programId)
                .SelectMany(t => t.Elements("app")).Select(a => (string)a.Attribute("name")).ToArray();
        }

        public string[] SystemApps()
        {
            return Saved.Element("componentApps").Elements("app").Select(a => (string)a.Attribute("name")).ToArray();
        }

        /// <summary>The browse start on one device: plug-in object, action, form, ActivatePlugin.</summary>
        public void Browse(Type pluginType, string device)
        {
            Open(pluginType, device);
            Form.ActivatePlugin();
        }

        /// <summary>As Browse, but the test drives the form: no test of the device, no polling timer.</summary>
        public LcaAppDevice Open(Type pluginType, string device)
        {
            Plugin = (PluginObjectBase)Activator.CreateInstance(pluginType);
            Plugin.Database = LnsNetwork.Open();
            Plugin.Actions.Add(new PluginAction(Device(device), EnumCommandIds.Browse));
            SetField("theDevice", Device(device));
            // The form gets its window, which Invoke needs, but is not shown: the form's workers
            // change controls off the UI thread, and Mono's painting does not bear that.
            IntPtr window = Form.Handle;
            return Device(device);
        }

        /// <summary>Polls the device as the timer does, with this tab open, and lets the form show it.</summary>
        public void Poll(int tab)
        {
            Field<TabControl>("tabControl").SelectedIndex = tab;
            Call("PollDeviceValues", Field<object>("theDevice"));
            Pump(() => false, 300);
        }

        public LcaAppDevice Device(string name)
        {
            return Plugin.HostSystem.Subsystems[1].AppDevices[name];
        }

        public LcaDataPoint Point(string device, string variable)
        {
            return Device(device).Interface.NetworkVariables[variable].GetDataPoint(0);
        }

        /// <summary>Runs the form's message loop until the condition holds; false after the time-out.</summary>
        public static bool Pump(Func<bool> until, int milliseconds = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public T Field<T>(string name)
        {
            return (T)Form.GetType().GetField(name, Members).GetValue(Form);
        }

        public void SetField(string name, object value)
        {
            Form.GetType().GetField(name, Members).SetValue(Form, value);
        }

        public string Text(string control)
        {
            return Field<Control>(control).Text;
        }

        public object Call(string method, params object[] args)
        {
            return Form.GetType().GetMethod(method, Members).Invoke(Form, args);
        }

        public bool Polling { get { return Field<bool>("b_PollingTimerStarted"); } }

        /// <summary>
        /// Answers every message box shown until the returned object is disposed, by clicking the
        /// named button, and keeps their texts.
        /// </summary>
        public static MessageBoxAnswer Answer(string button)
        {
            return new MessageBoxAnswer(button);
        }

        public class MessageBoxAnswer : IDisposable
        {
            public readonly List<string> Texts = new List<string>();
            private readonly System.Threading.Timer timer;

            internal MessageBoxAnswer(string button)
            {
                timer = new System.Threading.Timer(delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (box.GetType().Name != "MessageBoxForm" || !box.Visible || box.Tag != null)
                            continue;
                        box.Tag = "answered";
                        box.BeginInvoke((MethodInvoker)delegate
                        {
                            lock (Texts)
                                Texts.Add(string.Join(" ", Descendants(box).Select(c => c.Text)) + " " + MessageText(box));
                            Button answer = Descendants(box).OfType<Button>().First(b => b.Text.Replace("&", "") == button);
                            answer.PerformClick();
                        });
                    }
                }, null, 200, 200);
            }

            static string MessageText(Form box)
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", Members);
                return text == null ? "" : (string)text.GetValue(box);
            }

            static IEnumerable<Control> Descendants(Control parent)
            {
                foreach (Control child in parent.Controls)
                {
                    yield return child;
                    foreach (Control grandChild in Descendants(child))
                        yield return grandChild;
                }
            }

            public void Dispose() { timer.Dispose(); }
        }

        /// <summary>
        /// Lets a worker that is finishing post to the form, stops the form's timers, waiting for
        /// a running callback, then closes the form.
        /// </summary>
        public void Dispose()
        {
            if (Plugin != null)
            {
                Pump(() => false, 300);
                foreach (string name in new[] { "PollingTimer", "StatusClearTimer", "ToolProcessTimer" })
                {
                    System.Threading.Timer timer = Field<System.Threading.Timer>(name);
                    ManualResetEvent done = new ManualResetEvent(false);
                    if (timer != null && timer.Dispose(done))
                        Pump(() => done.WaitOne(0));
                }
                Form.Dispose();
            }
            File.Delete(NetworkFile);
        }
    }
}
