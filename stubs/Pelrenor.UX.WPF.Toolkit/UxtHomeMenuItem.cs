// Stand-in for Pelrenor.UX.WPF.Toolkit's UxtHomeMenuItem and UxtHomeMenuItems (the maker's own toolkit, not served):
// the entries that UxtWindowContent shows in its home menu.
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace Pelrenor.UX.WPF.Toolkit
{
    public class UxtHomeMenuItem
    {
        public string Text { get; set; }
        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }
        public string GroupName { get; set; }
        public ControlTemplate XamlImageTemplate { get; set; }
        public bool IsSeparator { get; set; }
        public UxtHomeMenuItems Items { get; } = new UxtHomeMenuItems();
    }

    public class UxtHomeMenuItems : ObservableCollection<UxtHomeMenuItem>
    {
    }
}
