/*
 * Declares a window that only loads its XAML layout when constructed.
 */
using System.Windows;

namespace GrapeCity.Tools.SelleTra
{
    public partial class UpdateCheckerWindow : Window
    {
        public UpdateCheckerWindow()
        {
            InitializeComponent();
        }
    }
}
