// Stand-in for the phone's controls, brushes, input and timer: only what Piškvorky uses, with
// no layout and no drawing.
using System.Collections.Generic;
using System.Threading;

namespace System.Windows.Controls
{
    public class ColumnDefinition
    {
    }

    public class RowDefinition
    {
    }

    public class Panel : FrameworkElement
    {
        /// <summary>
        /// Adding an element that already has a parent succeeds in this stub, while on the phone
        /// Children.Add throws when the element is already another element's child.
        /// </summary>
        public List<UIElement> Children { get; } = new List<UIElement>();

        internal override IEnumerable<FrameworkElement> Deti()
        {
            foreach (UIElement dite in this.Children)
                if (dite is FrameworkElement)
                    yield return (FrameworkElement)dite;
        }
    }

    public class Grid : Panel
    {
        public static readonly DependencyProperty ColumnProperty = new DependencyProperty(typeof(int));
        public static readonly DependencyProperty RowProperty = new DependencyProperty(typeof(int));
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
    }

    public class StackPanel : Panel
    {
    }

    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }

        internal override IEnumerable<FrameworkElement> Deti()
        {
            if (this.Content is FrameworkElement)
                yield return (FrameworkElement)this.Content;
        }
    }

    public class ScrollViewer : ContentControl
    {
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void Klikni()
        {
            this.Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class Border : FrameworkElement
    {
        public Media.Brush Background { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        /// <summary>
        /// Text starts as null in this stub, while on the phone a TextBlock's Text starts as an
        /// empty string.
        /// </summary>
        public string Text { get; set; }
        public double FontSize { get; set; }
        public Media.FontFamily FontFamily { get; set; }
        public Media.Brush Foreground { get; set; }
    }

    public class TextBox : FrameworkElement
    {
        public string Text { get; set; } = "";
    }
}

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A, R, G, B;
    }

    public static class Colors
    {
        public static Color LightGray { get; } = new Color { A = 255, R = 211, G = 211, B = 211 };
        public static Color Yellow { get; } = new Color { A = 255, R = 255, G = 255 };
        public static Color Red { get; } = new Color { A = 255, R = 255 };
        public static Color Blue { get; } = new Color { A = 255, B = 255 };
    }

    public class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public Color Color { get; set; }

        public SolidColorBrush(Color color)
        {
            this.Color = color;
        }
    }

    public class FontFamily
    {
        public string Source { get; }

        public FontFamily(string familyName)
        {
            this.Source = familyName;
        }
    }
}

namespace System.Windows.Input
{
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);

    public class MouseButtonEventArgs : RoutedEventArgs
    {
    }
}

namespace System.Windows.Threading
{
    /// <summary>
    /// Ticks on the thread that started it, as on the phone's UI thread.
    /// </summary>
    public class DispatcherTimer
    {
        private Timer casovac;

        public TimeSpan Interval { get; set; }
        public event EventHandler Tick;

        public void Start()
        {
            this.Stop();
            SynchronizationContext vlakno = SynchronizationContext.Current;
            Timer casovac = null;
            casovac = new Timer(_ => vlakno.Post(__ =>
            {
                if (this.casovac == casovac)
                    this.Tick?.Invoke(this, EventArgs.Empty);
            }, null));
            this.casovac = casovac;
            casovac.Change(this.Interval, this.Interval);
        }

        public void Stop()
        {
            this.casovac?.Dispose();
            this.casovac = null;
        }
    }
}
