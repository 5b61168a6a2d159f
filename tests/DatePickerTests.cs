/*
 * Tests that drive MainPage and DatePickerControl through the stubbed Silverlight classes. The
 * constructor sends standard output and standard error into one StringWriter, so Alert text and
 * Eval scripts can be checked as plain text. Start runs an App with a delegate that gets the root
 * MainPage, and returns that page once Run has finished.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media;
using Xunit;

namespace SilverLight_Date_Control.Tests
{
    public class DatePickerTests
    {
        readonly StringWriter output = new StringWriter();

        public DatePickerTests()
        {
            // This makes short dates print day first, as in the 24/12/2026 the asserts expect.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-GB");
            // Alert writes here and Eval writes to standard error; both go to the same writer, so
            // their order is kept.
            Console.SetOut(output);
            Console.SetError(output);
        }

        static MainPage Start(Action<MainPage> input)
        {
            App app = new App();
            // RootVisual is read inside the delegate because Run raises Startup before it calls
            // the delegate.
            app.Run(delegate { input((MainPage)app.RootVisual); });
            return (MainPage)app.RootVisual;
        }

        [Fact]
        public void StartShowsGrayWatermarkThatFocusClears()
        {
            TextBox box = Start(page => { }).ucCustomDatePicker.txtDateTimeValue;
            Assert.Equal("<dd/MM/yyyy>", box.Text);
            Assert.Equal(new SolidColorBrush(Colors.Gray), box.Foreground);
            box.Focus();
            Assert.Equal("", box.Text);
        }

        [Fact]
        public void TypedDigitsBecomeDateAndOkAlertsBothDates()
        {
            Start(page =>
            {
                page.dtpDatePicker.SelectedDate = new DateTime(2026, 12, 24);
                page.ucCustomDatePicker.txtDateTimeValue.Focus();
                page.ucCustomDatePicker.txtDateTimeValue.Type("31122026");
                page.btnOK.OnClick();
            });
            // The "\n" is part of the alert text, and Console.WriteLine adds Environment.NewLine.
            // The digits 31122026 are read as day, month and year.
            Assert.Equal("Custom Date: 31/12/2026\n Silver Light: 24/12/2026" + Environment.NewLine, output.ToString());
        }

        [Fact]
        public void TextThatIsNoDateIsInvalidWithRedBorder()
        {
            // Under en-US the month comes first, yet the test still expects 28/02/2026 to be
            // valid.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            DatePickerControl control = Start(page => { }).ucCustomDatePicker;
            // This is invalid because February has no 31st day.
            control.Text = "31/02/2026";
            Assert.False(control.IsValidDate);
            Assert.Equal(new SolidColorBrush(Colors.Red), control.txtDateTimeValue.BorderBrush);
            control.Text = "28/02/2026";
            Assert.True(control.IsValidDate);
            Assert.Equal(new SolidColorBrush(Colors.Black), control.txtDateTimeValue.BorderBrush);
        }

        [Fact]
        public void TypedDigitsTakeCustomFormatAndCalendarPickFillsBox()
        {
            DatePickerControl control = new DatePickerControl { CustomFormat = "yyyy-MM-dd" };
            control.txtDateTimeValue.Focus();
            control.txtDateTimeValue.Type("31122026");
            // Focusing the calendar makes the text box lose focus. The test expects the typed
            // digits to be formatted with CustomFormat at that point.
            control.dtpDatePicker.Focus();
            Assert.Equal("2026-12-31", control.Text);
            control.dtpDatePicker.SelectedDate = new DateTime(2026, 12, 24);
            // A date picked from the calendar fills the box as a short date, not in CustomFormat.
            Assert.Equal("24/12/2026", control.Text);
        }

        [Fact]
        public void ReadOnlyTextRefusesTypedKeys()
        {
            DatePickerControl control = new DatePickerControl { IsTextReadOnly = true };
            control.txtDateTimeValue.Focus();
            // Type adds nothing to a read-only box, and focus has cleared the watermark, so the
            // text stays empty.
            control.txtDateTimeValue.Type("31122026");
            Assert.Equal("", control.Text);
        }

        [Fact]
        public void ErrorInHandlerIsReportedToPageAndAppGoesOn()
        {
            Start(page =>
            {
                // A lone % is not a valid .NET date format string, so formatting throws. Run would
                // rethrow the exception unless the App's handler marks it handled. The assert
                // expects the handler to report it through an Eval script.
                page.ucCustomDatePicker.CustomFormat = "%";
                page.ucCustomDatePicker.txtDateTimeValue.Focus();
                page.ucCustomDatePicker.txtDateTimeValue.Type("31122026");
                page.btnOK.OnClick();
            });
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application ", output.ToString());
        }
    }
}
