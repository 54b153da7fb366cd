/*
 * A modal color-picking dialog. OK copies the picker's current color into a field, sets
 * DialogResult to true and closes, while Close sets it to false, so callers read GetSelectedColor
 * only after ShowDialog returns true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VUEExport
{
    /// <summary>
    /// Interaction logic for ColorEditor.xaml
    /// </summary>
    public partial class ColorEditor : Window
    {
        private Color _selectedColor { get; set; }
        public ColorEditor()
        {
            InitializeComponent();
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            _selectedColor = colorEditor.SelectedColor;
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// After a cancel or a bare close this still returns the field's default Color, since only
        /// OK assigns it.
        /// </summary>
        public Color GetSelectedColor()
        {
            return _selectedColor;
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
