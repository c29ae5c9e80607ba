/*
 * Add-in contract: it gets the time-tracking service through SetZeitwirtschaft and imports for a
 * client, adviser and month in ProcessPlugin.
 */
using System;

namespace Torderel.Privomex.SfnVorerfassung.Plugin
{
    public interface IPlugin
    {
        void ProcessPlugin(string dataPath, int mandantenNr, int beraterNr, DateTime ausgewaehlterMonat);

        void SetZeitwirtschaft(IZeitwirtschaft zeitwirtschaft);

        string GetPluginName();
    }
}
