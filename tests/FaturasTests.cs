/*
 * Tests cFacturas.RegisterInvoice against FaturasService. Regista builds an invoice with three VAT
 * summary entries and registers it. The tests then read the stored invoice by a key made of the
 * issuer NIF, type, year and number, to check totals, duplicates, state and a failed
 * authentication.
 */
using ATWebServices;
using Xunit;

namespace CysaDex.Tests
{
    [Collection("AT")]
    public class FaturasTests
    {
        private readonly StandInFixture mAT;

        public FaturasTests(StandInFixture at)
        {
            mAT = at;
        }

        /// <summary>
        /// Unlike SubmitDeclaracao, RegisterInvoice takes the client certificate serial before the
        /// AT one.
        /// </summary>
        private WSCAtReturn Regista(string numDoc, string password, string estado = "N")
        {
            cFacturas fat = new cFacturas();
            // Two of the three entries share rate 23, and the service ends up with two lines. Tax
            // adds to 20.7 + 3 + 2.3 = 26, and 176 is the gross total passed below.
            fat.addResumoIva(100, 10, 20.7, "IVA", "PT", 23, "");
            fat.addResumoIva(50, 0, 3, "IVA", "PT", 6, "");
            fat.addResumoIva(10, 0, 2.3, "IVA", "PT", 23, "");
            return fat.RegisterInvoice(true, mAT.ClientCertSN, mAT.AtCertSN, "1", password, estado, "FT", "FT", numDoc, "2026-12-01", "599999993", "999999990", 176, "PT");
        }

        [Fact]
        public void RegisterInvoice_RegistaAFaturaComOsTotaisEnviados()
        {
            WSCAtReturn ret = Regista("101", "testes1");

            Assert.Equal(0, ret.Code);
            Assert.Contains("FT 2026/101", ret.Description);
            Assert.Contains("RegisterInvoiceResponseElem", ret.EnvelopeReceived);
            Assert.Contains("UsernameToken", ret.EnvelopeSent);
            // The key "599999993 FT 2026/101" is the issuer NIF, the type, the year of 2026-12-01
            // and the document number.
            FaturasService.Fatura f = mAT.Service<FaturasService>().Faturas["599999993 FT 2026/101"];
            Assert.Equal(2, f.Linhas.Count);
            Assert.Equal(150m, f.NetTotal);
            Assert.Equal(26m, f.TaxPayable);
            Assert.Equal(176m, f.GrossTotal);
            Assert.Equal("999999990", f.Cliente);

            WSCAtReturn again = Regista("101", "testes1");
            // Registering the same number twice gives -3.
            Assert.Equal(-3, again.Code);

            Assert.Equal(0, Regista("103", "testes1", "A").Code);
            // The state argument is stored as given.
            Assert.Equal("A", mAT.Service<FaturasService>().Faturas["599999993 FT 2026/103"].Estado);
        }

        [Fact]
        public void RegisterInvoice_PasswordErrada_DevolveErro()
        {
            WSCAtReturn ret = Regista("102", "errada");

            Assert.NotEqual(0, ret.Code);
            Assert.Contains("Autentica", ret.Description);
            // A failed authentication leaves no invoice under that key.
            Assert.False(mAT.Service<FaturasService>().Faturas.ContainsKey("599999993 FT 2026/102"));
        }
    }
}
