/*
 * Stand-in for the rights system (IIamService), which is not here. It grants every right, except
 * for the clients listed in GesperrteMandanten.txt beside the program, one "BeraterNr/MandantenNr"
 * a line, so that a refusal can be tried.
 */
using System;
using System.IO;
using System.Linq;
using Torderel.Privomex.SfnVorerfassung.Interfaces;

namespace Torderel.Privomex.SfnVorerfassung.Security
{
    public class IamServiceStandIn : IIamService
    {
        public bool CheckProgStuZu() { return true; }

        public bool CheckProgLod() { return true; }

        public bool CheckProgLug() { return true; }

        public bool CheckOBStuZu(int berater, int mandant) { return !IsGesperrt(berater, mandant); }

        public bool CheckOBLod(int berater, int mandant) { return !IsGesperrt(berater, mandant); }

        public bool CheckOBLug(int berater, int mandant) { return !IsGesperrt(berater, mandant); }

        private static bool IsGesperrt(int berater, int mandant)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GesperrteMandanten.txt");
            return File.Exists(file) && File.ReadAllLines(file).Any(line => line.Trim() == berater + "/" + mandant);
        }
    }
}
