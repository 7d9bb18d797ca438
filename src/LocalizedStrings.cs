using Piskvorky.Resources;

namespace Piskvorky
{
    /// <summary>
    /// The app's texts for the XAML bindings.
    /// </summary>
    public class LocalizedStrings
    {
        private static AppResources localizedResources = new AppResources();

        public AppResources LocalizedResources
        {
            get
            {
                return localizedResources;
            }
        }
    }
}
