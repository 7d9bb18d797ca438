// Stand-in for the phone's XAML loader: creates the elements of an embedded .xaml, sets the
// attributes that the stand-in's types have and hooks the named handlers; the rest is skipped.
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        private const string X = "http://schemas.microsoft.com/winfx/2006/xaml";

        internal static XElement Cti(Assembly sestaveni, string cesta)
        {
            using (Stream stream = sestaveni.GetManifestResourceStream(cesta.TrimStart('/')))
                return XElement.Load(stream);
        }

        /// <summary>
        /// The class that the XAML's x:Class names.
        /// </summary>
        internal static Type Typ(XElement koren)
        {
            return Application.Current.GetType().Assembly.GetType(koren.Attribute(XName.Get("Class", X)).Value);
        }

        internal static void Nacti(object komponenta, string cesta)
        {
            Napln(komponenta, Cti(komponenta.GetType().Assembly, cesta), komponenta);
        }

        private static void Napln(object cil, XElement prvek, object komponenta)
        {
            foreach (XAttribute atribut in prvek.Attributes())
                if (!atribut.IsNamespaceDeclaration)
                    Nastav(cil, atribut, komponenta);
            foreach (XElement dite in prvek.Elements())
            {
                string jmeno = dite.Name.LocalName;
                if (!jmeno.Contains('.'))
                {
                    object novy = Vytvor(dite, komponenta);
                    if (cil is Panel)
                        ((Panel)cil).Children.Add((UIElement)novy);
                    else
                        ((ContentControl)cil).Content = novy;
                    continue;
                }
                // A property element, such as ApplicationBar.MenuItems or Application.Resources.
                PropertyInfo vlastnost = cil.GetType().GetProperty(jmeno.Substring(jmeno.IndexOf('.') + 1));
                if (vlastnost == null)
                    continue;
                object hodnota = vlastnost.GetValue(cil);
                foreach (XElement polozka in dite.Elements())
                {
                    object novy = Vytvor(polozka, komponenta);
                    if (hodnota is IDictionary)
                        ((IDictionary)hodnota)[polozka.Attribute(XName.Get("Key", X)).Value] = novy;
                    else if (hodnota is IList)
                        ((IList)hodnota).Add(novy);
                    else
                        vlastnost.SetValue(cil, novy);
                }
            }
        }

        private static object Vytvor(XElement prvek, object komponenta)
        {
            object novy = Activator.CreateInstance(NajdiTyp(prvek.Name, komponenta));
            Napln(novy, prvek, komponenta);
            return novy;
        }

        private static Type NajdiTyp(XName jmeno, object komponenta)
        {
            if (!jmeno.NamespaceName.StartsWith("clr-namespace:"))
                return typeof(Application).Assembly.GetTypes().FirstOrDefault(t => t.Name == jmeno.LocalName && t.IsPublic && t.Namespace.StartsWith("System.Windows"));
            string plne = jmeno.NamespaceName.Substring(14).Split(';')[0] + "." + jmeno.LocalName;
            return komponenta.GetType().Assembly.GetType(plne) ?? typeof(Application).Assembly.GetType(plne);
        }

        private static void Nastav(object cil, XAttribute atribut, object komponenta)
        {
            string jmeno = atribut.Name.LocalName;
            object hodnota = atribut.Value;
            if (atribut.Name.NamespaceName == X)
            {
                if (jmeno == "Name")
                    ((FrameworkElement)cil).Name = atribut.Value;
                return;
            }
            if (atribut.Value.StartsWith("{") && (hodnota = Vyhodnot(atribut.Value)) == null)
                return;
            if (jmeno.Contains('.'))
            {
                // An attached property, such as Grid.Row.
                string[] casti = jmeno.Split('.');
                Type vlastnik = NajdiTyp(XName.Get(casti[0], atribut.Name.NamespaceName), komponenta);
                FieldInfo pole = vlastnik?.GetField(casti[1] + "Property");
                if (pole != null)
                {
                    DependencyProperty dp = (DependencyProperty)pole.GetValue(null);
                    ((DependencyObject)cil).SetValue(dp, Preved(hodnota, dp.Typ));
                }
                return;
            }
            EventInfo udalost = cil.GetType().GetEvent(jmeno);
            if (udalost != null)
            {
                udalost.AddEventHandler(cil, Delegate.CreateDelegate(udalost.EventHandlerType, komponenta, atribut.Value));
                return;
            }
            PropertyInfo vlastnost = cil.GetType().GetProperty(jmeno);
            object prevedena = vlastnost == null ? null : Preved(hodnota, vlastnost.PropertyType);
            if (prevedena != null)
                vlastnost.SetValue(cil, prevedena);
        }

        /// <summary>
        /// Converts an attribute's text; null for a type that the stand-in does not convert.
        /// </summary>
        private static object Preved(object hodnota, Type typ)
        {
            string text = hodnota as string;
            if (text == null || typ == typeof(string) || typ == typeof(object))
                return hodnota;
            if (typ == typeof(int) || typ == typeof(double))
                return Convert.ChangeType(text, typ, CultureInfo.InvariantCulture);
            // Brushes, enums, font families and other such types get null, so an attribute such as
            // Background or HorizontalAlignment is dropped here, while the phone's loader converts
            // its text.
            if (typ != typeof(Thickness))
                return null;
            double[] c = text.Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            return c.Length == 4 ? new Thickness(c[0], c[1], c[2], c[3]) : new Thickness(c[0], c[c.Length - 1], c[0], c[c.Length - 1]);
        }

        /// <summary>
        /// {StaticResource …} and {Binding Path=…, Source={StaticResource …}} against the app's
        /// resources; null for the phone theme's resources, which the stand-in lacks.
        /// </summary>
        private static object Vyhodnot(string text)
        {
            Match m = Regex.Match(text, @"^\{StaticResource (\w+)\}$");
            if (m.Success)
            {
                object zdroj;
                Application.Current.Resources.TryGetValue(m.Groups[1].Value, out zdroj);
                return zdroj;
            }
            // A binding is read once, while loading, while on the phone it stays attached and
            // follows the changes that its source reports.
            m = Regex.Match(text, @"^\{Binding Path=([\w.]+), Source=(\{StaticResource \w+\})\}$");
            object hodnota = m.Success ? Vyhodnot(m.Groups[2].Value) : null;
            foreach (string cast in m.Groups[1].Value.Split('.'))
                hodnota = hodnota?.GetType().GetProperty(cast).GetValue(hodnota);
            return hodnota;
        }
    }
}
