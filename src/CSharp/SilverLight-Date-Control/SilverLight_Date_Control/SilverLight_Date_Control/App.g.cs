namespace SilverLight_Date_Control
{
    public partial class App
    {
        private void InitializeComponent()
        {
            // App.xaml holds no resources.
        }
    }
}
