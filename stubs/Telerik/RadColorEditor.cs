// Stand-in for Telerik UI for WPF's RadColorEditor (not served): a plain colour picker with red, green and blue
// sliders and a preview of SelectedColor.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Telerik.Windows.Controls
{
    public class RadColorEditor : StackPanel
    {
        public static readonly DependencyProperty SelectedColorProperty =
            DependencyProperty.Register("SelectedColor", typeof(Color), typeof(RadColorEditor),
                new FrameworkPropertyMetadata(Colors.Black, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((RadColorEditor)d).ShowColor((Color)e.NewValue)));

        private readonly Slider red = NewSlider(), green = NewSlider(), blue = NewSlider();
        private readonly Rectangle preview = new Rectangle { Height = 40, Margin = new Thickness(0, 0, 0, 8) };

        public RadColorEditor()
        {
            Width = 260;
            Children.Add(preview);
            foreach (Slider slider in new[] { red, green, blue })
            {
                // Color.FromRgb sets alpha to 255, so any slider move makes SelectedColor opaque,
                // including the moves ShowColor makes; Telerik's editor also edits alpha.
                slider.ValueChanged += (s, e) => SelectedColor = Color.FromRgb((byte)red.Value, (byte)green.Value, (byte)blue.Value);
                Children.Add(slider);
            }
            ShowColor(SelectedColor);
        }

        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        private static Slider NewSlider()
        {
            return new Slider { Minimum = 0, Maximum = 255, IsSnapToTickEnabled = true, TickFrequency = 1, Margin = new Thickness(0, 2, 0, 2) };
        }

        private void ShowColor(Color color)
        {
            preview.Fill = new SolidColorBrush(color);
            red.Value = color.R;
            green.Value = color.G;
            blue.Value = color.B;
        }
    }
}
