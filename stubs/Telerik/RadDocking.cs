// Stand-in for Telerik UI for WPF's docking controls (not served): RadDocking lays its split containers at their
// docked sides and fills the rest with its DocumentHost; pane groups show their panes as tabs.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public enum DockState
    {
        DockedRight
    }

    public class RadDocking : DockPanel
    {
        public UIElement DocumentHost { get; set; }

        protected override void OnInitialized(EventArgs e)
        {
            // The document host goes last, so it fills what the docked split containers leave.
            if (DocumentHost != null)
                Children.Add(DocumentHost);
            base.OnInitialized(e);
        }
    }

    public class RadSplitContainer : DockPanel
    {
        private DockState initialPosition;

        public DockState InitialPosition
        {
            get { return initialPosition; }
            set
            {
                initialPosition = value;
                if (value == DockState.DockedRight)
                    SetDock(this, Dock.Right);
            }
        }
    }

    public class RadPaneGroup : TabControl
    {
    }

    public class RadPane : TabItem
    {
        // Panes of this stand-in have no close button.
        public bool CanUserClose { get; set; }
    }
}
