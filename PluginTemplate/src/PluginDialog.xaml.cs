/*
 * Shows the plugin's settings window: it displays the assembly version and build date, loads
 * ExampleSetting into two radio buttons and writes the choice back through the save delegate it
 * was given. Apply starts disabled, checking either button enables it, and ApplyChanges disables
 * it again, so its enabled state marks unsaved changes. OK saves only when Apply is enabled and
 * then closes, while Cancel closes without saving.
 */
using System;
using System.Windows.Controls;
using System.Reflection;
using System.Diagnostics;
using VectirInterface;
using System.Windows;
using Vectir.ControlLib.Controls;

namespace PluginTemplate
{
    /// <summary>
    /// Interaction logic for PluginDialog.xaml
    /// </summary>
    public partial class PluginDialog : VectirWindow
    {       
        #region Data

        private GetSettingDelegate getSettingDlgt;
        private SaveSettingDelegate saveSettingDlgt;

        #endregion

        public PluginDialog(GetSettingDelegate getSettingDelegate, SaveSettingDelegate saveSettingDelegate)
        {
            InitializeComponent();    

            getSettingDlgt = getSettingDelegate;
            saveSettingDlgt = saveSettingDelegate;
            
            #region Determine version
            
            Assembly assem = Assembly.GetExecutingAssembly();
            Version ver = assem.GetName().Version;
            
            string ver_string = ver.Major.ToString() + "." + ver.Minor.ToString() + "." + ver.Build.ToString();

            txtBlockVersion.Text = "Version " + ver_string;

            // The build date is the assembly file's last write time, not a value stamped at build.
            string buildString = PluginTemplate.GetBuildDateTime().ToShortDateString();

            txtBlockDate.Text = "Build Date " + buildString;
            #endregion

            #region Read settings

            // Settings are read before Apply is disabled below, because setting IsChecked raises
            // Checked and those handlers enable Apply.
            string settingValue = getSettingDlgt("ExampleSetting");
            // Only exact matches check a button, so a null or any other value leaves both
            // unchecked.
            if(settingValue == "Value1")
            {
                radioBtnValue1.IsChecked = true;
            }
            else if(settingValue == "Value2")
            {
                radioBtnValue2.IsChecked = true;
            }
            //else - unknown value, keep both options unchecked

            #endregion

            btnApply.IsEnabled = false;
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(hyperlink.NavigateUri.ToString());
            }
            catch (Exception)
            {
                Debug.Assert(false);
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Apply being enabled stands for unsaved changes, so OK writes nothing when the user
            // changed nothing.
            if (btnApply.IsEnabled)
            {
                ApplyChanges();
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            ApplyChanges();
        }

        private void ApplyChanges()
        {
            // Any state other than the first button checked saves Value2.
            if (radioBtnValue1.IsChecked.Value == true)
            {
                // From ShowPluginDialog this delegate is OnDialogSettingChanged, which handles the
                // value and then forwards it to the host's save delegate.
                this.saveSettingDlgt("ExampleSetting", "Value1");
            }
            else
            {
                this.saveSettingDlgt("ExampleSetting", "Value2");
            }

            btnApply.IsEnabled = false;
        }

        private void radioBtnValue1_Checked(object sender, RoutedEventArgs e)
        {
            btnApply.IsEnabled = true;
        }

        private void radioBtnValue2_Checked(object sender, RoutedEventArgs e)
        {
            btnApply.IsEnabled = true;
        }

        
    }
}
