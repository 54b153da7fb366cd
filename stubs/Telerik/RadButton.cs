// Stand-in for Telerik UI for WPF's RadButton (not served): a plain WPF button.
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadButton : Button
    {
    }
}
