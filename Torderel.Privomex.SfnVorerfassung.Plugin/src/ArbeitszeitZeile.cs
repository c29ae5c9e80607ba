/*
 * Holds one recorded working span for an employee, with its breaks, activity code and cost centre,
 * as handed to ImportZeiten.
 */
using System;
using System.Collections.Generic;

namespace Torderel.Privomex.SfnVorerfassung.Plugin
{
    public class ArbeitszeitZeile
    {
        /// <summary>
        /// Starts empty, so lines without breaks need no assignment; the setter replaces the whole
        /// list.
        /// </summary>
        private List<Pause> _pausen = new List<Pause>();

        public int PersNr { get; set; }

        public DateTime ZeitVon { get; set; }

        public DateTime ZeitBis { get; set; }

        public int ZeileNr { get; set; }

        public string AF { get; set; }

        public string KST { get; set; }

        public List<Pause> Pausen
        {
            get { return _pausen; }
            set { _pausen = value; }
        }
    }

    public class Pause
    {
        public DateTime ZeitVon { get; set; }

        public DateTime ZeitBis { get; set; }
    }
}
