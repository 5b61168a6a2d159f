/*
 * The OK button shows a browser alert comparing the custom control's text with the text of the
 * built-in picker on the page.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;

namespace SilverLight_Date_Control
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            HtmlPage.Window.Alert("Custom Date: " + ucCustomDatePicker.Text + "\n Silver Light: " + dtpDatePicker.Text);
        }
    }
}
