/*
 * Settings dialog for the plugin. It shows the assembly version and build date, and it lets the
 * user choose whether the client application runs locally or over the network. Reading and writing
 * the setting goes through delegates passed to the constructor, so the dialog never stores the
 * value itself. Choosing a radio button enables Apply, and saving disables it again. OK saves only
 * while Apply is enabled, so it saves only if the selection changed since the last save.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VectirInterface;
using System.Reflection;
using System.Diagnostics;
using Vectir.ControlLib.Controls;
using RemoteAppPlugin.DataSinkSource;

namespace RemoteAppPlugin
{
    public partial class RemoteAppPluginDialog : VectirWindow
    {
        #region Member Variables
        /// <summary>
        /// Callback that reads a setting by key; the constructor uses it for "ClientAppLocation".
        /// </summary>
        private GetSettingDelegate getSettingDlgt;
        /// <summary>
        /// Callback that writes a key and value; only ApplyChanges calls it.
        /// </summary>
        private SaveSettingDelegate saveSettingDlgt;
        #endregion

        #region Methods
        /// <summary>
        /// Fills in the version text and restores the saved location before finishing. The last
        /// step disables Apply, so the dialog opens with nothing pending.
        /// </summary>
        public RemoteAppPluginDialog(GetSettingDelegate getSettingDelegate, SaveSettingDelegate saveSettingDelegate)
        {
            InitializeComponent();
            getSettingDlgt = getSettingDelegate;
            saveSettingDlgt = saveSettingDelegate;

            Assembly asmbl = Assembly.GetExecutingAssembly();
            System.Version version = asmbl.GetName().Version;
            string pluginVersion = version.Major.ToString() + "." + version.Minor.ToString() + "." + version.Build.ToString();

            txtBlockVersion.Text = "Version " + pluginVersion;
            txtBlockDate.Text = "Build Date " + RemoteAppPlugin.GetBuildDateTime().ToShortDateString();

            string clientAppLocation = getSettingDlgt("ClientAppLocation");
            // Only the exact string "Local" selects the local option. Any other value, including
            // one never saved, selects the network option.
            if (clientAppLocation == "Local")
            {
                radioBtnLocal.IsChecked = true;
            }
            else
            {
                radioBtnNetwork.IsChecked = true;
            }
            // Comes after the radio buttons are set, so the initial selection alone does not leave
            // Apply enabled.
            btnApply.IsEnabled = false;
        }
        #endregion

        #region Events
        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            // Any exception from launching the link target is swallowed, so a failed launch leaves
            // the dialog open with no message.
            try
            {
                Process.Start(hyperlink.NavigateUri.ToString());
            }
            catch (Exception)
            {
                // ignore
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Apply being enabled means the selection changed since the last save, so OK skips the
            // save when nothing changed.
            if (btnApply.IsEnabled)
            {
                ApplyChanges();
            }
            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            ApplyChanges();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Writes "Local" or "Network" from the radio state, then disables Apply until another
        /// selection is made.
        /// </summary>
        private void ApplyChanges()
        {
            if (radioBtnLocal.IsChecked.Value)
            {
                saveSettingDlgt("ClientAppLocation", "Local");
            }
            else
            {
                saveSettingDlgt("ClientAppLocation", "Network");
            }
            btnApply.IsEnabled = false;
        }
        #endregion

        /// <summary>
        /// Both radio handlers only enable Apply; the setting is not written until Apply or OK is
        /// pressed.
        /// </summary>
        private void radioBtnLocal_Checked(object sender, RoutedEventArgs e)
        {
            btnApply.IsEnabled = true;
        }

        private void radioBtnNetwork_Checked(object sender, RoutedEventArgs e)
        {
            btnApply.IsEnabled = true;
        }
    }
}
