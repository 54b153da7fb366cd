// Stand-in for Pelrenor.UX.WPF.Toolkit's UxtAboutBox (the maker's own toolkit, not served): a dialog showing the
// product's icon, name, version, copyright years and third-party notices.
using System.Windows;
using System.Windows.Controls;

namespace Pelrenor.UX.WPF.Toolkit
{
    public class UxtAboutBox : Window
    {
        public string ProductName { get; set; }
        public string VersionNumber { get; set; }
        public string CopyrightYears { get; set; }
        public string ThirdPartyCopyrightNoticeText { get; set; }
        // This stand-in has no tech-support or anti-piracy section; the settings are kept as given.
        public Visibility TechSupportVisibility { get; set; }
        public Visibility AntiPiracyVisibility { get; set; }
        public ControlTemplate AppIconXamlImageTemplate { get; set; }

        public UxtAboutBox()
        {
            Width = 480;
            Height = 400;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ResizeMode = ResizeMode.NoResize;
            // The properties are set after construction, so the content is built when shown.
            Loaded += (s, a) => BuildContent();
        }

        private void BuildContent()
        {
            Title = ProductName;
            var panel = new DockPanel { Margin = new Thickness(12) };
            var header = new StackPanel();
            if (AppIconXamlImageTemplate != null)
                header.Children.Add(new Control { Template = AppIconXamlImageTemplate, Width = 48, Height = 48, HorizontalAlignment = HorizontalAlignment.Left });
            header.Children.Add(new TextBlock { Text = ProductName, FontWeight = FontWeights.Bold });
            header.Children.Add(new TextBlock { Text = VersionNumber });
            header.Children.Add(new TextBlock { Text = "Copyright \u00a9 " + CopyrightYears, Margin = new Thickness(0, 0, 0, 8) });
            DockPanel.SetDock(header, Dock.Top);
            panel.Children.Add(header);
            var ok = new Button { Content = "OK", Width = 75, IsDefault = true, IsCancel = true, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 8, 0, 0) };
            ok.Click += (s, a) => Close();
            DockPanel.SetDock(ok, Dock.Bottom);
            panel.Children.Add(ok);
            panel.Children.Add(new TextBox
            {
                Text = ThirdPartyCopyrightNoticeText,
                IsReadOnly = true,
                TextWrapping = TextWrapping.Wrap,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto
            });
            Content = panel;
        }
    }
}
