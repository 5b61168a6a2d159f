/*
 * A date-entry text box that shows a gray "<dd/MM/yyyy>" watermark while empty, clears it on
 * focus, and restores it on losing focus if nothing was typed. On losing focus, a run of eight or
 * more digits is rewritten as a date in CustomFormat, then the text is checked and the border is
 * set to red or black. Choosing a date in the companion dtpDatePicker copies that control's text
 * into the box.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace SilverLight_Date_Control
{
    public partial class DatePickerControl : UserControl
    {
        /// <summary>
        /// IsValidDate tries this format first, and ConvertToDate uses it to rewrite digit input;
        /// the watermark text stays the same if this changes.
        /// </summary>
        public string CustomFormat
        {
            get { return strCustomFormat; }
            set { strCustomFormat = value; }
        }

        public bool IsTextReadOnly { set { txtDateTimeValue.IsReadOnly = value; } }

        public string Text { get { return txtDateTimeValue.Text; } set { txtDateTimeValue.Text = value; } }

        /// <summary>
        /// Reading this property also recolors the border: red when the text parses neither with
        /// CustomFormat in the current culture nor with the general parser, black when it does.
        /// Empty, whitespace-only or watermark text returns false and leaves the border unchanged.
        /// </summary>
        public bool IsValidDate
        {
            get
            {
                bool blnResult = false;
                if (txtDateTimeValue.Text.Trim() != string.Empty && txtDateTimeValue.Text != strWaterMarkText)
                {
                    DateTime dtResult = DateTime.Now;
                    blnResult = DateTime.TryParseExact(txtDateTimeValue.Text, CustomFormat, null, DateTimeStyles.None, out dtResult) || DateTime.TryParse(txtDateTimeValue.Text, out dtResult);
                    if (!blnResult)
                        txtDateTimeValue.BorderBrush = new SolidColorBrush(Colors.Red);
                    else
                        txtDateTimeValue.BorderBrush = new SolidColorBrush(Colors.Black);
                }
                return blnResult;
            }
        }

        string strCustomFormat = "dd/MM/yyyy";
        string strWaterMarkText = "<dd/MM/yyyy>";

        #region Events
        public DatePickerControl()
        {
            InitializeComponent();

            SetWaterMarkText();
        }

        private void dtpDatePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            txtDateTimeValue.Text = dtpDatePicker.Text;
        }

        private void txtDateTimeValue_LostFocus(object sender, RoutedEventArgs e)
        {
            ConvertToDate();
            // The value is discarded; reading it only updates the border. Conversion runs first,
            // so "25122023" is validated as "25/12/2023".
            bool blnIsValidDate = IsValidDate;
            SetWaterMarkText();
        }
        #endregion

        #region Functions
        private void ConvertToDate()
        {
            if (txtDateTimeValue.Text.Length >= 8)
            {
                int intValue = 0;
                // Input that is not all digits, or is too large for an int, leaves intValue at 0
                // and skips conversion.
                int.TryParse(txtDateTimeValue.Text, out intValue);
                if (intValue != 0)
                {
                    DateTime dtConvertedValue = new DateTime();
                    string strDateFormat = "ddMMyyyy";
                    if (DateTime.TryParseExact(txtDateTimeValue.Text, strDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtConvertedValue))
                        txtDateTimeValue.Text = dtConvertedValue.ToString(CustomFormat);
                }
            }
        }

        private void SetWaterMarkText()
        {
            if (txtDateTimeValue.Text.Trim().Length == 0)
            {
                txtDateTimeValue.Text = strWaterMarkText;
                txtDateTimeValue.Foreground = new SolidColorBrush(Colors.Gray);
            }
            else if (txtDateTimeValue.Text == strWaterMarkText)
            {
                txtDateTimeValue.Text = string.Empty;
                txtDateTimeValue.Foreground = new SolidColorBrush(Colors.Black);
                txtDateTimeValue.BorderBrush = new SolidColorBrush(Colors.Black);
            }
        }

        private void txtDateTimeValue_GotFocus(object sender, RoutedEventArgs e)
        {
            SetWaterMarkText();
        }

        #endregion
    }
}
