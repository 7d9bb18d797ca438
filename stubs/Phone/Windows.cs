// Stand-in for the phone's System.Windows: only the types and members that Piškvorky uses,
// with no layout and no drawing.
using System.Collections.Generic;
using Phone;

namespace System.Windows
{
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    public enum MessageBoxButton
    {
        OK,
        OKCancel
    }

    public enum MessageBoxResult
    {
        None,
        OK,
        Cancel
    }

    /// <summary>
    /// Prints the box instead of showing it and answers OK, or Cancel once the emulator was told so.
    /// </summary>
    public static class MessageBox
    {
        internal static bool DalsiZrusit;

        public static MessageBoxResult Show(string messageBoxText)
        {
            return Show(messageBoxText, "", MessageBoxButton.OK);
        }

        /// <summary>
        /// Returns at once after printing, while the phone's box waits for the user's tap before
        /// Show returns.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Emulator.Aktualni.Vypis("MessageBox: " + caption + ": " + messageBoxText);
            if (button == MessageBoxButton.OKCancel && DalsiZrusit)
            {
                DalsiZrusit = false;
                return MessageBoxResult.Cancel;
            }
            return MessageBoxResult.OK;
        }
    }

    public struct Thickness
    {
        public double Left, Top, Right, Bottom;

        public Thickness(double left, double top, double right, double bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }
    }

    public class DependencyProperty
    {
        internal readonly object VychoziHodnota;
        internal readonly Type Typ;

        internal DependencyProperty(Type typ)
        {
            this.Typ = typ;
            this.VychoziHodnota = typ.IsValueType ? Activator.CreateInstance(typ) : null;
        }
    }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> hodnoty = new Dictionary<DependencyProperty, object>();

        public void SetValue(DependencyProperty dp, object value)
        {
            this.hodnoty[dp] = value;
        }

        public object GetValue(DependencyProperty dp)
        {
            object value;
            return this.hodnoty.TryGetValue(dp, out value) ? value : dp.VychoziHodnota;
        }
    }

    public class UIElement : DependencyObject
    {
        public event Input.MouseButtonEventHandler MouseLeftButtonUp;

        internal void Klepni()
        {
            this.MouseLeftButtonUp?.Invoke(this, new Input.MouseButtonEventArgs());
        }
    }

    public class FrameworkElement : UIElement
    {
        public string Name { get; set; }
        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        public Thickness Margin { get; set; }

        /// <summary>
        /// Searches this element and everything under it, also what code added.
        /// </summary>
        public object FindName(string name)
        {
            if (this.Name == name)
                return this;
            foreach (FrameworkElement dite in this.Deti())
            {
                object nalezeny = dite.FindName(name);
                if (nalezeny != null)
                    return nalezeny;
            }
            return null;
        }

        internal virtual IEnumerable<FrameworkElement> Deti()
        {
            yield break;
        }
    }

    public class ResourceDictionary : Dictionary<object, object>
    {
    }

    public class Application
    {
        public static Application Current { get; private set; }
        public ResourceDictionary Resources { get; } = new ResourceDictionary();
        public UIElement RootVisual { get; set; }

        public Application()
        {
            // A second Application replaces Current in this stub, while the phone allows one
            // Application and throws on creating another.
            Current = this;
        }

        /// <summary>
        /// The XAML loader: fills the component from its .xaml embedded in its assembly.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string cesta = resourceLocator.OriginalString;
            XamlLoader.Nacti(component, cesta.Substring(cesta.IndexOf(";component/") + 11));
        }
    }
}
