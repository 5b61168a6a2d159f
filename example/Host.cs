#:project ../src/CSharp/SilverLight-Date-Control/SilverLight_Date_Control/SilverLight_Date_Control
// The start: does the Silverlight plug-in's part with the arguments as the user's input.
using SilverLight_Date_Control;

App app = new App();
app.Run(delegate
{
    MainPage page = (MainPage)app.RootVisual;
    // Focus comes first so the watermark clears before the keys are appended.
    page.ucCustomDatePicker.txtDateTimeValue.Focus();
    page.ucCustomDatePicker.txtDateTimeValue.Type(args[0]);
    if (args.Length > 1)
        page.dtpDatePicker.SelectedDate = DateTime.Parse(args[1]);
    page.btnOK.OnClick();
});
