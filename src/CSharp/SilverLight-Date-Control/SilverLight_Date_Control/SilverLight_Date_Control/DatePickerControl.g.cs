using System.Windows.Controls;

namespace SilverLight_Date_Control
{
    public partial class DatePickerControl
    {
        internal TextBox txtDateTimeValue;
        internal DatePicker dtpDatePicker;

        private void InitializeComponent()
        {
            txtDateTimeValue = new TextBox();
            txtDateTimeValue.GotFocus += txtDateTimeValue_GotFocus;
            txtDateTimeValue.LostFocus += txtDateTimeValue_LostFocus;
            dtpDatePicker = new DatePicker();
            dtpDatePicker.SelectedDateChanged += dtpDatePicker_SelectedDateChanged;
            Content = new StackPanel { Children = { txtDateTimeValue, dtpDatePicker } };
        }
    }
}
