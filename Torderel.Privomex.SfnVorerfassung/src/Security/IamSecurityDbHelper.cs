using System;
using Torderel.Privomex.SfnVorerfassung.Interfaces;

namespace Torderel.Privomex.SfnVorerfassung.Security
{
    /// <summary>
    /// Erweitert den Iam-Service um automatisierte Abfragen basierend auf Datenbankzeilen.
    /// </summary>
    public class IamSecurityDbHelper
    {
        #region Felder

        private IIamService iamService;

        #endregion

        #region Konstruktoren

        public IamSecurityDbHelper(IIamService iamService)
        {
            this.iamService = iamService;
        }

        #endregion

        #region IAM-Methods

        /// <summary>
        /// Überprüft die Berechtigungen anhand einer Mandantentabellenzeile.
        /// </summary>
        /// <param name="mandantRow">Mandantenzeile</param>
        /// <returns>Die Zugriffsberechtigung wurde gewährt oder nicht</returns>
        public bool CheckIamByMandantRow(StandardwerteDataSet.MandantRow mandantRow)
        {
            if (this.iamService == null)
            {
                return true;
            }

            if (mandantRow == null)
            {
                return false;
            }

            bool check = false;

            // Je nach hinterlegter Anwendung wird ein anderer Check abgesetzt
            switch (mandantRow.Anwendung)
            {
                case "LODAS":
                    check = this.iamService.CheckOBLod(mandantRow.BeraterNr, mandantRow.MandantenNr);
                    break;

                case "Lohn und Gehalt":
                    check = this.iamService.CheckOBLug(mandantRow.BeraterNr, mandantRow.MandantenNr);
                    break;

                default:
                    throw new InvalidOperationException(string.Format("Die in der Datenbank hinterlegte Anwendung '{0}' ist ungültig.", mandantRow.Anwendung));
            }

            return check;
        }

        /// <summary>
        /// Überprüft Mandantenberechtigungen per ID.
        /// </summary>
        /// <param name="mandantenId">Mandanten-ID</param>
        /// <param name="mandantTable">Mandantentabelle</param>
        /// <returns>IAM-Check erfolgreich</returns>
        public bool CheckObById(Guid mandantenId, StandardwerteDataSet.MandantDataTable mandantTable)
        {
            StandardwerteDataSet.MandantRow mandantRow = mandantTable.FindByMandantenID(mandantenId);

            return this.CheckIamByMandantRow(mandantRow);
        }

        #endregion
    }
}
