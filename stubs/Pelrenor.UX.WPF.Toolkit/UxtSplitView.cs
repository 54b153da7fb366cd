// Stand-in for Pelrenor.UX.WPF.Toolkit's UxtSplitView (the maker's own toolkit, not served):
// shows its Pane at the left while IsPaneOpen, and its Content in the rest.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Pelrenor.UX.WPF.Toolkit
{
    public class UxtSplitView : ContentControl
    {
        public static readonly DependencyProperty PaneProperty =
            DependencyProperty.Register("Pane", typeof(object), typeof(UxtSplitView));

        public static readonly DependencyProperty IsPaneOpenProperty =
            DependencyProperty.Register("IsPaneOpen", typeof(bool), typeof(UxtSplitView),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        static UxtSplitView()
        {
            var pane = new FrameworkElementFactory(typeof(ContentPresenter));
            pane.SetValue(DockPanel.DockProperty, Dock.Left);
            pane.SetBinding(ContentPresenter.ContentProperty, new Binding("Pane") { RelativeSource = RelativeSource.TemplatedParent });
            pane.SetBinding(UIElement.VisibilityProperty, new Binding("IsPaneOpen")
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Converter = new BooleanToVisibilityConverter()
            });
            var panel = new FrameworkElementFactory(typeof(DockPanel));
            panel.AppendChild(pane);
            panel.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            TemplateProperty.OverrideMetadata(typeof(UxtSplitView),
                new FrameworkPropertyMetadata(new ControlTemplate(typeof(UxtSplitView)) { VisualTree = panel }));
        }

        public object Pane
        {
            get { return GetValue(PaneProperty); }
            set { SetValue(PaneProperty, value); }
        }

        public bool IsPaneOpen
        {
            get { return (bool)GetValue(IsPaneOpenProperty); }
            set { SetValue(IsPaneOpenProperty, value); }
        }
    }
}
