// Stand-in for Pelrenor.UX.WPF.Toolkit's ThemeVariation and SapphirePalette (the maker's own toolkit, not served):
// loading a preset sets the application's window and control brushes to light or dark colours.
using System.Windows;
using System.Windows.Media;

namespace Pelrenor.UX.WPF.Toolkit
{
    public enum ThemeVariation
    {
        Light,
        Dark
    }

    public static class SapphirePalette
    {
        public static void LoadPreset(ThemeVariation variation)
        {
            if (Application.Current == null)
                return;
            bool light = variation == ThemeVariation.Light;
            ResourceDictionary resources = Application.Current.Resources;
            resources[SystemColors.WindowBrushKey] = new SolidColorBrush(light ? Colors.White : Color.FromRgb(37, 37, 38));
            resources[SystemColors.ControlBrushKey] = new SolidColorBrush(light ? Color.FromRgb(240, 240, 240) : Color.FromRgb(51, 51, 55));
            resources[SystemColors.WindowTextBrushKey] = new SolidColorBrush(light ? Colors.Black : Colors.White);
            resources[SystemColors.ControlTextBrushKey] = new SolidColorBrush(light ? Colors.Black : Colors.White);
        }
    }
}
