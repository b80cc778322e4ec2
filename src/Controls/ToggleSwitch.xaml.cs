/*
 * Code-behind for a user control whose layout is defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace AntiSpy.Controls
{
 public partial class ToggleSwitch : UserControl
 {
  public ToggleSwitch()
  {
   InitializeComponent();
  }
 }
}
