/*
 * Shows a window whose text block displays the message passed to the constructor.
 */
using System.Windows;

namespace GrapeCity.Tools.SelleTra
{
    public partial class ErrorWindow : Window
    {
        public ErrorWindow(string message)
        {
            InitializeComponent();
            msgTxtBlck.Text = message;
        }
    }
}
