// Stand-in for the Silverlight plug-in and its SDK controls, which draws nothing.
using System.Collections.Generic;
using System.Windows.Media;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs { }
    public class RoutedEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        public void Run(Action input)
        {
            Startup(this, new StartupEventArgs());
            try
            {
                input();
            }
            catch (Exception ex)
            {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = ex };
                UnhandledException(this, e);
                if (!e.Handled)
                    throw;
            }
            Exit(this, EventArgs.Empty);
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Threading.Dispatcher Dispatcher { get; } = new Threading.Dispatcher();
    }

    public class UIElement
    {
        static UIElement focused;

        public event EventHandler<RoutedEventArgs> GotFocus;
        public event EventHandler<RoutedEventArgs> LostFocus;

        public void Focus()
        {
            UIElement last = focused;
            focused = this;
            last?.LostFocus?.Invoke(last, new RoutedEventArgs());
            GotFocus?.Invoke(this, new RoutedEventArgs());
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        /// <summary>
        /// Runs the action at once on the caller's thread, unlike Silverlight, which queues it to
        /// run later on the UI thread.
        /// </summary>
        public void BeginInvoke(Action action) { action(); }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// Writes the text to standard output, where Silverlight shows a browser alert dialog.
        /// </summary>
        public void Alert(string text) { Console.WriteLine(text); }
        /// <summary>
        /// Writes the script to standard error instead of running it in the browser.
        /// </summary>
        public void Eval(string script) { Console.Error.WriteLine(script); }
    }
}

namespace System.Windows.Media
{
    public record struct Color(byte R, byte G, byte B);

    public static class Colors
    {
        public static readonly Color Black = new Color(0, 0, 0);
        public static readonly Color Gray = new Color(128, 128, 128);
        public static readonly Color Red = new Color(255, 0, 0);
    }

    public record Brush;
    public record SolidColorBrush(Color Color) : Brush;
}

namespace System.Windows.Controls
{
    public class SelectionChangedEventArgs : EventArgs { }

    public class Control : UIElement
    {
        public Brush Foreground { get; set; }
        public Brush BorderBrush { get; set; }
    }

    public class UserControl : Control
    {
        public UIElement Content { get; set; }
    }

    public class StackPanel : UIElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";
        public bool IsReadOnly { get; set; }

        public void Type(string keys)
        {
            if (!IsReadOnly)
                Text += keys;
        }
    }

    public class Button : Control
    {
        public object Content { get; set; }
        public event EventHandler<RoutedEventArgs> Click;

        public void OnClick()
        {
            Focus();
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class DatePicker : Control
    {
        public event EventHandler<SelectionChangedEventArgs> SelectedDateChanged;

        public DateTime? SelectedDate
        {
            get;
            set
            {
                // Raises the event on every set, even when the value is unchanged, unlike
                // Silverlight, which raises it only when the date changes.
                field = value;
                SelectedDateChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
        }

        public string Text { get { return SelectedDate?.ToShortDateString() ?? ""; } }
    }
}

namespace System.Windows.Ink
{
    class Placeholder { }
}

namespace System.Windows.Media.Animation
{
    class Placeholder { }
}
