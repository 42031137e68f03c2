using System.Windows;

namespace Vectir.ControlLib.Controls
{
    /// <summary>
    /// Base window of the preset dialog and the plugin dialogs; they use only Window's members.
    /// </summary>
    public class VectirWindow : Window
    {
    }
}
