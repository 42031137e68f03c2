/*
 * Provides two test drivers. The first loads the remote-app plugin inside a fresh AppDomain and
 * records every callback it makes to its host as a text entry. The second opens the client form
 * with connection settings written to the current user's registry, and reaches its private fields
 * and handlers by reflection. A timer on that form closes message boxes and fills in file dialogs.
 * Until pumps the message loop so a test can wait for harness entries or form status. The assembly
 * disables test parallelization, so the static domain, the registration flag, the registry key and
 * the remoting channels are used by one test at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using RemoteApplication;
using VectirInterface;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RemoteControl.Tests
{
    /// <summary>
    /// Hosts RemoteAppPlugin in an AppDomain of its own, as the host program does in its process,
    /// and records what the plugin hands the host.
    /// </summary>
    public class PluginHarness : MarshalByRefObject
    {
        /// <summary>
        /// Start unloads the previous domain before creating the next. Unloading raises
        /// DomainUnload inside it, which runs the ClosePlugin handler that Enable registered there.
        /// </summary>
        private static AppDomain domain;
        /// <summary>
        /// Setting store the plugin reads and writes through the delegates bound in Enable; a key
        /// never saved reads back as null.
        /// </summary>
        private readonly Dictionary<string, string> settings = new Dictionary<string, string>();
        /// <summary>
        /// Entries such as "refresh 3" or "data 5 = a,b" in arrival order. Every access locks the
        /// list, so callbacks and reads by the test can overlap.
        /// </summary>
        private readonly List<string> received = new List<string>();
        /// <summary>
        /// Vanish sets this to null, which the DomainUnload handler checks before closing.
        /// </summary>
        private IVectir plugin;

        /// <summary>
        /// Closes the plugin of the last start with its AppDomain, as a host run ends, and starts a
        /// new one with the given setting (null: unset).
        /// </summary>
        public static PluginHarness Start(string clientAppLocation)
        {
            if (domain != null)
                AppDomain.Unload(domain);
            // Copies the test domain's setup so the new domain resolves the same assemblies and
            // configuration.
            domain = AppDomain.CreateDomain("host", null, AppDomain.CurrentDomain.SetupInformation);
            // The instance lives in the new domain; being a MarshalByRefObject, the caller gets a
            // proxy, so Enable and every later call run in the host domain.
            PluginHarness harness = (PluginHarness)domain.CreateInstanceAndUnwrap(typeof(PluginHarness).Assembly.FullName, typeof(PluginHarness).FullName);
            harness.Enable(clientAppLocation);
            return harness;
        }

        private void Enable(string clientAppLocation)
        {
            // A null argument leaves the key absent, so the plugin's getter sees null for it.
            if (clientAppLocation != null)
                settings["ClientAppLocation"] = clientAppLocation;
            plugin = new RemoteAppPlugin.RemoteAppPlugin();
            plugin.BindGetSettingDelegate(key => settings.TryGetValue(key, out string value) ? value : null);
            // Saving always reports success.
            plugin.BindSaveSettingDelegate((key, value) => { settings[key] = value; return true; });
            plugin.BindRefreshDatasinkDelegate(id => Record("refresh " + id));
            plugin.PluginEvent += (sender, e) => Record("event " + e.EventName);
            plugin.DataSourceEvent += (sender, e) => Record("data " + e.DataID + " = " + Show(e.Data));
            // Initialise runs only after every delegate and event is bound, so anything it reads,
            // saves or raises during start-up reaches this harness.
            plugin.Initialise();
            plugin.EnablePlugin();
            // The null-conditional skips closing when Vanish has already dropped the plugin.
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => plugin?.ClosePlugin();
        }

        private void Record(string entry)
        {
            lock (received)
                received.Add(entry);
        }

        /// <summary>
        /// A string list is comma-joined, an image is shown by size such as "image 40x30", and
        /// anything else uses ToString.
        /// </summary>
        private static string Show(object data)
        {
            if (data is List<string> list)
                return string.Join(",", list);
            if (data is Image image)
                return "image " + image.Width + "x" + image.Height;
            return data.ToString();
        }

        /// <summary>
        /// Unlike the plugin's getter, this throws KeyNotFoundException for a key never saved.
        /// </summary>
        public string Setting(string key) { return settings[key]; }

        public object Call(string method, params object[] args)
        {
            // Finds the member by name on IVectir and invokes it on the plugin, so tests can reach
            // any interface method across the domain boundary; an overloaded name makes GetMethod
            // throw AmbiguousMatchException.
            return typeof(IVectir).GetMethod(method).Invoke(plugin, args);
        }

        public bool RunExtended(int commandID, int value)
        {
            // Sends a single payload with only IntegerData set.
            return plugin.RunExtendedCommand(commandID, new List<CommandPayload> { new CommandPayload { IntegerData = value } });
        }

        /// <summary>The server stops answering, as when the host dies, without telling the client.</summary>
        public void Vanish()
        {
            // Unregisters every IPC and TCP channel in the host domain, so the client's remote
            // calls stop reaching the server while nothing is sent to it.
            foreach (IChannel channel in ChannelServices.RegisteredChannels.Where(c => c is IpcChannel || c is TcpChannel))
                ChannelServices.UnregisterChannel(channel);
            plugin = null;
        }

        public bool SetImage(int dataID, int width, int height)
        {
            return plugin.SetImageData(dataID, new Bitmap(width, height));
        }

        public string[] Received()
        {
            // Returns a copy, so the caller can read it while new entries keep arriving.
            lock (received)
                return received.ToArray();
        }

        /// <summary>
        /// A null lease never expires, so the proxy stays valid however long a test holds it.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }
    }

    /// <summary>
    /// The client window as its user drives it: it opens with the given saved settings, and the
    /// dialogs it raises are answered (message boxes are closed and their text kept; a file dialog
    /// is given FileToOpen).
    /// </summary>
    public sealed class Client : IDisposable
    {
        /// <summary>
        /// Registry subkey under the current user; the constructor writes the connection settings
        /// here and Saved reads values back.
        /// </summary>
        private const string Key = @"Software\FenravikRemoteApplication";
        // RegisterWellKnownClientType may run only once a process, as it does in the program.
        private static bool clientTypeRegistered;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so AnswerDialogs runs only while the
        /// message loop is pumped, such as inside Until.
        /// </summary>
        private readonly System.Windows.Forms.Timer dialogTimer = new System.Windows.Forms.Timer { Interval = 100 };
        public readonly Form1 Form;
        /// <summary>
        /// Texts of the message boxes closed so far, in order.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        public string FileToOpen;

        public Client(string connectionMode = "Local", string ipAddress = "")
        {
            // CreateSubKey opens the key or creates it, so both values are in place before the
            // form is constructed.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
            {
                key.SetValue("ConnectionMode", connectionMode);
                key.SetValue("IPAddress", ipAddress);
            }
            Form = new Form1();
            // Seeds the new form's private flag before it is shown, so once an earlier form has
            // registered, this one skips registration.
            Field("clientTypeRegistered").SetValue(Form, clientTypeRegistered);
            Form.Show();
            dialogTimer.Tick += AnswerDialogs;
            dialogTimer.Start();
        }

        public static string Saved(string name)
        {
            // OpenSubKey returns null when the key was never created, so this throws in that case.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Key))
                return (string)key.GetValue(name);
        }

        private static FieldInfo Field(string name)
        {
            // Returns null for an unknown name, so Get would then fail with a
            // NullReferenceException.
            return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        public T Get<T>(string name) { return (T)Field(name).GetValue(Form); }

        /// <summary>Runs the form's handler for a click or double click on a control.</summary>
        public void Click(string handler)
        {
            // Handlers take (sender, EventArgs); the form itself is passed as the sender.
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Form, EventArgs.Empty });
            // OR keeps the static flag true once any form has registered.
            clientTypeRegistered |= Get<bool>("clientTypeRegistered");
        }

        /// <summary>
        /// Joins the status label and the connect button text with a slash, so one comparison
        /// checks both.
        /// </summary>
        public string Status { get { return Get<Label>("lblStatusText").Text + "/" + Get<Button>("btnConnect").Text; } }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            // ToList takes a snapshot because closing a dialog changes Application.OpenForms
            // during the loop.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
            {
                // A dialog with a private msgbox_text field counts as a message box; any other
                // form is treated as a file dialog.
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(dialog));
                    dialog.Close();
                    continue;
                }
                List<Control> controls = All(dialog).ToList();
                // First throws when the dialog has no editable combo box or no button labelled
                // Open.
                controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = FileToOpen;
                controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Pre-order walk: each control comes before its descendants, at any depth.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>Lets the window work until the condition holds, for up to ten seconds.</summary>
        public static bool Until(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                // Gives up after 10000 ms and returns false rather than throwing, leaving the
                // assertion to the caller.
                if (watch.ElapsedMilliseconds > 10000)
                    return false;
                // Runs pending messages, including the dialog timer, on this thread between
                // checks.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            dialogTimer.Stop();
            Form.Close();
            Form.Dispose();
        }
    }
}
