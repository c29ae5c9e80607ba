namespace Torderel.Privomex.SfnVorerfassung.Interfaces
{
    public interface IIamService
    {
        /// <summary>
        /// Prüft, ob Berechtigung für Stuzu-Produkt vorhanden ist, gleich ungeachtet des Mandanten.
        /// </summary>
        /// <returns>Die Zugriffsberechtigung wurde gewährt oder nicht</returns>
        bool CheckProgStuZu();

        bool CheckProgLod();
        
        bool CheckProgLug();

        /// <summary>
        /// Prüft, ob Berechtigung für Stuzu-Produkt vorhanden ist, inklusive Mandantencheck.
        /// </summary>
        /// <returns>Die Zugriffsberechtigung wurde gewährt oder nicht</returns>
        bool CheckOBStuZu(int berater, int mandant);

        bool CheckOBLod(int berater, int mandant);

        bool CheckOBLug(int berater, int mandant);
    }
}
