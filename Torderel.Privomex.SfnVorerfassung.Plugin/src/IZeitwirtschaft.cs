/*
 * Time-tracking service an add-in drives: Init for a month, ImportZeiten returning problem
 * messages, then SubmitChanges to save.
 */
using System;
using System.Collections.Generic;

namespace Torderel.Privomex.SfnVorerfassung.Plugin
{
    public interface IZeitwirtschaft
    {
        void Init(DateTime monat);

        List<string> ImportZeiten(List<ArbeitszeitZeile> arbeitszeiten, bool freigeben);

        void SubmitChanges();
    }
}
