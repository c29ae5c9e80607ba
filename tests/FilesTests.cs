// Tests of the encrypted data files, the remembered export list, the mail to Outlook (stand-in)
// and the deletion protocol of the master-data import.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Torderel.Privomex.SfnVorerfassung;
using Torderel.Privomex.SfnVorerfassung.Forms;
using Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters;
using Xunit;

namespace Tests
{
    public class FilesTests
    {
        /// <summary>
        /// Fills six master-data tables from the test database through their table adapters; both
        /// callers create the test database before calling it.
        /// </summary>
        private static StandardwerteDataSet LoadStammdaten()
        {
            StandardwerteDataSet ds = new StandardwerteDataSet();
            new MandantTableAdapter().Fill(ds.Mandant);
            new KonfigurationsgruppenTableAdapter().Fill(ds.Konfigurationsgruppen);
            new MitarbeiterTableAdapter().Fill(ds.Mitarbeiter);
            new FeiertagartTableAdapter().Fill(ds.Feiertagart);
            new FeiertagTableAdapter().Fill(ds.Feiertag);
            new VersionTableAdapter().Fill(ds.Version);
            return ds;
        }

        [Fact]
        public void EncryptedFileComesBackThroughTheImportRoundTrip()
        {
            TestClient client = TestDatabase.CreateWithClient();
            string file = Path.GetTempFileName();
            Verschlusselung.SetDataSet(file, LoadStammdaten(), "geheim1");

            // the lines of frmOpenMandant.bImportStammdaten_Click
            System.Data.DataSet newDS = Verschlusselung.GetDataSet(file, "geheim1");
            // The XML temp file turns the untyped DataSet that GetDataSet returns into the typed
            // StandardwerteDataSet the form works with.
            string tempFile = Path.GetTempFileName();
            newDS.WriteXml(tempFile);
            StandardwerteDataSet ds = new StandardwerteDataSet();
            ds.ReadXml(tempFile);

            // The expected values are the test client's seed data: employee 102 with a January
            // target of 160, two employees and one version row.
            Assert.Equal(client.MandantenID, ds.Mandant[0].MandantenID);
            Assert.Equal(160, ds.Mitarbeiter.FindByPersNr(102).Soll_Jan);
            Assert.Equal(client.Feiertag, ds.Feiertag[0].Datum);
            Assert.Equal(client.FeiertagartID, ds.Feiertag[0].FK_FeiertagartID);
            Assert.Equal(2, ds.Mitarbeiter.Count);
            Assert.Single(ds.Version);
        }

        [Fact]
        public void WrongPasswordOrChangedFileThrows()
        {
            TestDatabase.CreateWithClient();
            string file = Path.GetTempFileName();
            Verschlusselung.SetDataSet(file, LoadStammdaten(), "geheim1");
            Assert.ThrowsAny<Exception>(() => Verschlusselung.GetDataSet(file, "geheim2"));

            byte[] bytes = File.ReadAllBytes(file);
            // XOR with 1 flips the lowest bit of the middle byte, for example index 50 of a
            // 100-byte file; after that even the right password must fail to read the file.
            bytes[bytes.Length / 2] ^= 1;
            File.WriteAllBytes(file, bytes);
            Assert.ThrowsAny<Exception>(() => Verschlusselung.GetDataSet(file, "geheim1"));
        }

        [Fact]
        public void ExportedEmployeesListKeepsItsGuids()
        {
            string file = Path.GetTempFileName();
            List<Guid> ids = new List<Guid> { Guid.NewGuid(), Guid.NewGuid() };
            XmlHandler.WriteXmlToFile<Guid>(file, ids);
            // Assert.Equal compares the lists element by element, so the order as well as the
            // values must survive the write and the read.
            Assert.Equal(ids, XmlHandler.ReadXmlFromFile<Guid>(file));
        }

        [Fact]
        public void SendMailComposesTheMailWithItsAttachment()
        {
            string file = Path.GetTempFileName();
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // SendMail is expected to write the composed mail as text to Console.Out, so the
            // console is redirected into a StringWriter to read it back.
            Console.SetOut(output);
            try
            {
                Email.SendMail("lohn@example.com", "", "", "Stundenerfassung 03/2026", "Anbei die Datei.", new string[] { file });
            }
            finally
            {
                // Restored in finally so that a throwing SendMail does not leave the console
                // redirected for later tests.
                Console.SetOut(console);
            }
            string mail = output.ToString();
            Assert.Contains("To: lohn@example.com", mail);
            Assert.Contains("Subject: Stundenerfassung 03/2026", mail);
            Assert.Contains("Attachment: " + file, mail);
            Assert.Contains("Anbei die Datei.", mail);
        }

        [Fact]
        public void ImportProtocolsTheHolidaysAndTypesItDeletes()
        {
            TestClient client = TestDatabase.CreateWithClient();
            // The form's private methods and fields are reached by reflection with these flags.
            frmOpenMandant form = new frmOpenMandant(null, null);
            Type type = typeof(frmOpenMandant);
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // ReloadAll has to run first so that the form's local data set holds the client's
            // holiday and holiday type to compare the import against.
            type.GetMethod("ReloadAll", flags).Invoke(form, null);

            // an import file with the client but without its holiday and holiday type
            StandardwerteDataSet import = new StandardwerteDataSet();
            new MandantTableAdapter().Fill(import.Mandant);
            // The import holds only the client, so both local rows are missing from it; holidays
            // are removed before holiday types, which fixes the order of the two protocol rows.
            type.GetMethod("RemoveOldFeiertag", flags).Invoke(form, new object[] { import });
            type.GetMethod("RemoveOldFeiertagart", flags).Invoke(form, new object[] { import });

            HelperDataSet.LoeschProtokollDataTable protokoll = (HelperDataSet.LoeschProtokollDataTable)type.GetField("protokollDT", flags).GetValue(form);
            Assert.Equal(2, protokoll.Rows.Count);
            Assert.Equal("Feiertag", protokoll[0].Art);
            // The entry text starts with the holiday's short date, whose format follows the
            // current culture.
            Assert.StartsWith(client.Feiertag.ToShortDateString(), protokoll[0].Bezeichnung);
            Assert.Equal("Feiertagart", protokoll[1].Art);
            StandardwerteDataSet local = (StandardwerteDataSet)type.GetField("standardwerteDataSet", flags).GetValue(form);
            // The removed type stays in the table as a Deleted row until the data set is saved.
            Assert.Equal(System.Data.DataRowState.Deleted, local.Feiertagart.Rows[0].RowState);
        }
    }
}
