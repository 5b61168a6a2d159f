using System.Windows.Controls;

namespace SilverLight_Date_Control
{
    public partial class MainPage
    {
        internal DatePickerControl ucCustomDatePicker;
        internal DatePicker dtpDatePicker;
        internal Button btnOK;

        private void InitializeComponent()
        {
            ucCustomDatePicker = new DatePickerControl();
            dtpDatePicker = new DatePicker();
            btnOK = new Button { Content = "OK" };
            btnOK.Click += btnOK_Click;
            Content = new StackPanel { Children = { ucCustomDatePicker, dtpDatePicker, btnOK } };
        }
    }
}
