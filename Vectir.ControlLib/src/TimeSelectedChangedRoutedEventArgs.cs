using System.Windows;
using System;

namespace Vectir.ControlLib.Controls
{
    /// <summary>
    /// Provides information about the old and new time selected in a <see cref="TimePicker"/>.
    /// </summary>
    public class TimeSelectedChangedRoutedEventArgs : RoutedEventArgs
    {
      /// <summary>
      /// NewTime and OldTime start as TimeSpan.Zero, so whoever raises this event must set both
      /// before raising it.
      /// </summary>
      public TimeSelectedChangedRoutedEventArgs(RoutedEvent routedEvent)
            : base(routedEvent)
        {
        }

        /// <summary>
        /// Gets or sets the newly selected time.
        /// </summary>
        public TimeSpan NewTime { get; set; }

        /// <summary>
        /// Gets or sets the previously selected time.
        /// </summary>
        public TimeSpan OldTime { get; set; }
    }
}
