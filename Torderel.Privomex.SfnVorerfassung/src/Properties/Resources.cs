/*
 * Strongly typed access to the program's images in Resources.resx.
 */
namespace Torderel.Privomex.SfnVorerfassung.Properties
{
    /// <summary>
    /// Each image property below fetches its bitmap by name through the shared ResourceManager and
    /// casts it, so a name missing from Resources.resx yields null rather than an exception.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Built once by the ResourceManager getter and reused by every image property.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is created on first request only; its base name must match the
                // embedded resources of this assembly, or every lookup returns null.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Torderel.Privomex.SfnVorerfassung.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Status_Haken_Gruen_E74_16x16
        {
            // Every access runs GetObject again, so callers receive a fresh lookup each time.
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Status_Haken_Gruen_E74_16x16"))); }
        }

        internal static global::System.Drawing.Bitmap Speichern_Speichern_ALLG_16x16
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Speichern_Speichern_ALLG_16x16"))); }
        }

        internal static global::System.Drawing.Bitmap Mail_Postausgang_ALLG_16x16
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Mail_Postausgang_ALLG_16x16"))); }
        }
    }
}
