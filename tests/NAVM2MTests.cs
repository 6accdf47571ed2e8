/*
 * Unit tests for NAVM2MStatusz's XML round trip and its two error flags, for NAVM2MManager
 * returning null when a credential is missing, and for the credentials read from configuration.
 * The Theory rows map each pair of virus result and document status to the expected VegzetesHiba
 * value.
 */
using System;
using NAVM2MCmd;
using NAVM2MCmdCommon;
using NAVM2MCmdDocument;
using Xunit;

namespace Ber.Tests
{
    public class NAVM2MTests
    {
        [Fact]
        public void StatuszXmlOdaVissza()
        {
            NAVM2MStatusz statusz = new NAVM2MStatusz
            {
                fileID = "f1",
                virusScanResult = VirusScanResult.PASSED,
                documentStatus = DocumentStatus.VALIDATED,
                ArrivalNumber = "E-1",
                RetensionTime = new DateTime(2030, 1, 2, 3, 4, 5),
                result = true
            };

            // Serialize then Deserialize must keep each set field, the nullable enums and the
            // exact date included, and leave the unset errorMessage null.
            NAVM2MStatusz vissza = NAVM2MStatusz.Deserialize(NAVM2MStatusz.Serialize(statusz));

            Assert.Equal("f1", vissza.fileID);
            Assert.Equal(VirusScanResult.PASSED, vissza.virusScanResult);
            Assert.Equal(DocumentStatus.VALIDATED, vissza.documentStatus);
            Assert.Equal("E-1", vissza.ArrivalNumber);
            Assert.Equal(statusz.RetensionTime, vissza.RetensionTime);
            Assert.True(vissza.result);
            Assert.Null(vissza.errorMessage);
        }

        /// <summary>
        /// Among these rows the flag is true only for PASSED with SUBMITTED and for OTHER_ERROR
        /// with no document status; both null, a SUBMIT_ERROR with a waiting scan and the
        /// in-progress statuses give false.
        /// </summary>
        [Theory]
        [InlineData(null, null, false)]
        [InlineData(VirusScanResult.WAITING, DocumentStatus.SUBMIT_ERROR, false)]
        [InlineData(VirusScanResult.PASSED, DocumentStatus.UNDER_VALIDATION, false)]
        [InlineData(VirusScanResult.PASSED, DocumentStatus.UNDER_SUBMIT, false)]
        [InlineData(VirusScanResult.PASSED, DocumentStatus.SUBMITTED, true)]
        [InlineData(VirusScanResult.OTHER_ERROR, null, true)]
        public void VegzetesHiba(VirusScanResult? virus, DocumentStatus? dokumentum, bool vegzetes)
        {
            NAVM2MStatusz statusz = new NAVM2MStatusz { virusScanResult = virus, documentStatus = dokumentum };

            Assert.Equal(vegzetes, statusz.VegzetesHiba);
        }

        [Fact]
        public void KommunikaciosHibaCsakHaSemmiNemJottVissza()
        {
            // An empty fileID with both statuses null counts as nothing returned; a fileID or
            // either status set clears the flag.
            Assert.True(new NAVM2MStatusz { fileID = "" }.KommunikaciosHiba);
            Assert.False(new NAVM2MStatusz { fileID = "f1" }.KommunikaciosHiba);
            Assert.False(new NAVM2MStatusz { virusScanResult = VirusScanResult.WAITING }.KommunikaciosHiba);
            Assert.False(new NAVM2MStatusz { documentStatus = DocumentStatus.SUBMITTED }.KommunikaciosHiba);
        }

        [Fact]
        public void HianyzoAzonositoAdatNullt()
        {
            NAVM2MManager manager = new NAVM2MManager();

            // A null user name or password makes FileUpload return null, and a null signature key
            // does the same for ContinueFileUpload.
            Assert.Null(manager.FileUpload(null, "jelszo", "kulcs", "a.xml"));
            Assert.Null(manager.FileUpload("felhasznalo", null, "kulcs", "a.xml"));
            Assert.Null(manager.ContinueFileUpload("felhasznalo", "jelszo", null, "f1"));
        }

        [Fact]
        public void AzonositoAdatokAKonfiguraciobol()
        {
            // Expects the test project's configuration to hold the user name "ber" and no
            // activation yet.
            Assert.Equal("ber", NAVM2MCredentials.FelhasznaloNev);
            Assert.False(NAVM2MCredentials.Aktivalt);
        }
    }
}
