// Stand-in for Pelrenor.UX.WPF.Toolkit's UxtWindowContent (the maker's own toolkit, not served): the window's content
// host with a home menu and a Help button on top, the window's UserMessages as a list below, and the content filling the rest.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Pelrenor.UX.WPF.Toolkit
{
    public class UxtWindowContent : DockPanel
    {
        private readonly Menu menu = new Menu();
        private UxtHomeMenuItems homeMenuItems;

        public event EventHandler HelpClicked;

        public UxtWindowContent()
        {
            var top = new DockPanel();
            var help = new Button { Content = "Help" };
            help.Click += (s, e) => HelpClicked?.Invoke(this, EventArgs.Empty);
            DockPanel.SetDock(help, Dock.Right);
            top.Children.Add(help);
            top.Children.Add(menu);
            DockPanel.SetDock(top, Dock.Top);
            Children.Add(top);

            // The window sets itself as DataContext and offers its messages as UserMessages.
            var messages = new ItemsControl { DisplayMemberPath = "Content" };
            messages.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("UserMessages"));
            DockPanel.SetDock(messages, Dock.Bottom);
            Children.Add(messages);
        }

        public UxtHomeMenuItems HomeMenuItems
        {
            get { return homeMenuItems; }
            set
            {
                homeMenuItems = value;
                menu.Items.Clear();
                if (value != null)
                    foreach (UxtHomeMenuItem item in value)
                        menu.Items.Add(ToMenuItem(item));
            }
        }

        private static object ToMenuItem(UxtHomeMenuItem item)
        {
            if (item.IsSeparator)
                return new Separator();
            var menuItem = new MenuItem { Header = item.Text, Command = item.Command, CommandParameter = item.CommandParameter };
            if (item.XamlImageTemplate != null)
                menuItem.Icon = new Control { Template = item.XamlImageTemplate };
            foreach (UxtHomeMenuItem child in item.Items)
                menuItem.Items.Add(ToMenuItem(child));
            return menuItem;
        }
    }
}
