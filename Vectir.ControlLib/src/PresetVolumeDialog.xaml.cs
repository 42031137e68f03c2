using System.Windows;
using System.Windows.Controls;

namespace Vectir.ControlLib.Controls
{
    /// <summary>
    /// Interaction logic for PresetVolumeDialog.xaml
    /// </summary>
    public partial class PresetVolumeDialog : VectirWindow
    {
        public PresetVolumeDialog()
        {
            // This must run first, because sliderVolume and the percentage labels are only
            // assigned here and the sizing below reads them.
            InitializeComponent();
            // Do not allow user to resize the preset volume dialog
            this.ResizeMode = ResizeMode.NoResize;
            // Let the slider take up the width left beside the percentage labels
            this.sliderVolume.Width = this.Width - lbl0Pcnt.Width - lbl100Pcnt.Width;
        }

        public int Volume
        {
            get
            {
                // The cast truncates, so a slider at 49.9 reads as 49, which matches the
                // percentage label.
                return (int)this.sliderVolume.Value;
            }
            set
            {
                // The slider keeps its value within its 0 to 100 range.
                this.sliderVolume.Value = value;
            }
        }

        private void btnCancelClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }        

        private void btnOkClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void sliderVolume_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.lblValue.Content = ((int)e.NewValue).ToString() + "%";
        }
    }
}
