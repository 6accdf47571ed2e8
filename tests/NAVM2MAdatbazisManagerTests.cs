/*
 * Integration test that writes two upload rows into the company database through
 * NAVM2MAdatbazisManager, then checks listing, status text and acceptance, updates one row and
 * deletes both. New GUIDs as file IDs keep these rows apart from any other data in the table.
 * Reading back through a new VallalatContext checks what was stored, not objects a context already
 * holds in memory.
 */
using System;
using System.Linq;
using NAVM2MCmd;
using NAVM2MCmdCommon;
using NAVM2MCmdDocument;
using Xunit;

namespace Ber.Tests
{
    /// <summary>
    /// Runs against the PostgreSQL database of App.config (README: the company database).
    /// </summary>
    public class NAVM2MAdatbazisManagerTests
    {
        [Fact]
        public void FeltoltesekRogzitveListazvaFrissitveTorolve()
        {
            string feltoltottId = Guid.NewGuid().ToString(), elfogadottId = Guid.NewGuid().ToString();
            NAVM2MAdatbazisManager.UjDokumentum(new NAVM2MStatusz
            {
                fullPath = "/tmp/feltoltott.xml", fileID = feltoltottId, virusScanResult = VirusScanResult.WAITING,
                ArrivalNumber = "E-1", RetensionTime = DateTime.Now.AddDays(30)
            });
            // One row waits for its virus scan and has an arrival number; the other passed and was
            // submitted, so the two land on opposite sides of each check below.
            NAVM2MAdatbazisManager.UjDokumentum(new NAVM2MStatusz
            {
                fullPath = "/tmp/elfogadott.xml", fileID = elfogadottId, virusScanResult = VirusScanResult.PASSED,
                documentStatus = DocumentStatus.SUBMITTED, RetensionTime = DateTime.Now.AddDays(30)
            });

            NAVM2MDokumentum feltoltott = NAVM2MAdatbazisManager.DokumentumLista(false).Single(d => d.FileID == feltoltottId);
            NAVM2MDokumentum elfogadott = NAVM2MAdatbazisManager.DokumentumLista(false).Single(d => d.FileID == elfogadottId);
            // Nev keeps only the file name from fullPath, without the folder.
            Assert.Equal("feltoltott.xml", feltoltott.Nev);
            // The true flag keeps the waiting upload and leaves out the passed and submitted one.
            Assert.Contains(feltoltott, NAVM2MAdatbazisManager.DokumentumLista(true));
            Assert.DoesNotContain(elfogadott, NAVM2MAdatbazisManager.DokumentumLista(true));
            Assert.Equal("Validálásra vár", NAVM2MAdatbazisManager.StatuszSzoveg(feltoltott));
            Assert.Equal("Elfogadva", NAVM2MAdatbazisManager.StatuszSzoveg(elfogadott));
            Assert.False(NAVM2MAdatbazisManager.Elfogadott(feltoltott));
            Assert.True(NAVM2MAdatbazisManager.Elfogadott(elfogadott));

            // The update carries a new virus result, document status, empty arrival number and
            // expiry; the checks below show that only some of these are taken over.
            NAVM2MAdatbazisManager.DokumentumFrissit(feltoltott, new NAVM2MStatusz
            {
                virusScanResult = VirusScanResult.PASSED, documentStatus = DocumentStatus.VALIDATED,
                ArrivalNumber = "", RetensionTime = DateTime.Now.AddDays(20)
            });
            // A new context has nothing tracked yet, so this query reads the row as the database
            // holds it.
            using (VallalatContext friss = new VallalatContext())
            {
                NAVM2MDokumentum sor = friss.NAVM2MDokumentum.Single(d => d.FileID == feltoltottId);
                // The virus status stays WAITING and the arrival number stays E-1, while the
                // document status does become VALIDATED.
                Assert.Equal((int)VirusScanResult.WAITING, sor.VirusStatusz);
                Assert.Equal((int)DocumentStatus.VALIDATED, sor.DokumentumStatusz);
                Assert.Equal("E-1", sor.ErkeztetesiSzam);
            }

            NAVM2MAdatbazisManager.DokumentumTorol(feltoltott);
            NAVM2MAdatbazisManager.DokumentumTorol(elfogadott);
            using (VallalatContext friss = new VallalatContext())
            {
                // After both deletions neither GUID is found, so the test leaves no rows behind.
                Assert.False(friss.NAVM2MDokumentum.Any(d => d.FileID == feltoltottId || d.FileID == elfogadottId));
            }
        }
    }
}
