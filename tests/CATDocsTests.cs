/*
 * Checks that CAT_Sr sends invoices, 2022 documents, status changes, cancellations and transport
 * documents, and that each one reaches the service behind StandInFixture as expected. Each test
 * fills lines on a fresh CAT_Sr through addResumoIva, ResIVA_2022_Add or DocTransp_AppendLine,
 * then calls one of the helper wrappers. It checks the return code and then reads back what the
 * service kept, keyed by Nif, a space and the document number. The codes these tests expect are 0
 * for success, -1 for a service fault, -2 when lines are missing or don't match the totals, -3 for
 * a number already sent and -4 for an unknown document.
 */
using ATWebServices;
using Xunit;

namespace CysaDex.Tests
{
    /// <summary>
    /// The fixture comes in through the constructor without IClassFixture, so it is the "AT"
    /// collection fixture, and what one test registers stays in the services for every later test.
    /// Each test therefore uses document numbers that no other test uses, because a repeated number
    /// gets -3.
    /// </summary>
    [Collection("AT")]
    public class CATDocsTests
    {
        /// <summary>
        /// Issuer number passed to every call, and the prefix of every key read back from the
        /// services.
        /// </summary>
        private const string Nif = "599999993";
        private readonly StandInFixture mAT;

        public CATDocsTests(StandInFixture at)
        {
            mAT = at;
        }

        /// <summary>
        /// Sends one invoice with the summary lines already added to cat. The service keys it as
        /// "FT 2026/" plus numDoc, so "201" is found under "599999993 FT 2026/201".
        /// </summary>
        private CAtReturn_Sr Fatura(CAT_Sr cat, string numDoc, double total)
        {
            return cat.RegisterInvoice(true, mAT.ClientCertSN, mAT.AtCertSN, "1", "testes1", "N", "FT", "FT", numDoc, "2026-12-01", Nif, "999999990", total, "PT", "47190");
        }

        // Documento 2022 com as linhas de IVA já juntas em cat
        private CAtReturn_Sr Doc2022(CAT_Sr cat, string numDoc, double iva, double liquido, double total)
        {
            // The second code is built from what follows the first five characters: "FT
            // A/101".Substring(5) is "101", giving "JJ37MMYY-101". numDoc must be at least five
            // characters long, or Substring throws.
            return cat.RegisterDoc_2022(true, mAT.ClientCertSN, mAT.AtCertSN, "9999", Nif, "1", "testes1", "1.04_01", "Global", numDoc, "JJ37MMYY-" + numDoc.Substring(5),
                "2026-12-02", "FT", 0, "999999990", "PT", "N", "2026-12-02T10:00:00", "AbCd", 0, 0, "47190", "2026-12-02 10:00:00", iva, liquido, total, "", 0);
        }

        private CAtReturn_Sr Anula(CAT_Sr cat, string numDoc, string dataIni, string dataFim)
        {
            // With empty dates only numDoc is cancelled. The test further down also passes a start
            // date, and that call removes another document issued on that date.
            return cat.AnulaComDoc_2022(true, mAT.ClientCertSN, mAT.AtCertSN, "", Nif, "1", "testes1", "", numDoc, "JJ37MMYY-" + numDoc.Substring(5), "2026-12-02", "FT", 0,
                "999999990", "PT", dataIni, dataFim, 0, "Comunicado por engano");
        }

        private cDadosTransp_Ret Transporte(CAT_Sr cat, string numDoc, string password)
        {
            // The password is a parameter so that one test can send a wrong one and get the
            // service's authentication fault.
            return cat.RegistaDocTransp2023(true, mAT.ClientCertSN, mAT.AtCertSN, "1", password, Nif, "Empresa Teste", "Rua A 1", "Lisboa", "1000-001", "PT",
                numDoc, "2026-12-03", "", "N", "GT", "C", "999999990", "Cliente", "Rua B 2", "Porto", "4000-001", "PT",
                "Rua A 1", "Lisboa", "1000-001", "PT", "Rua B 2", "Porto", "4000-001", "PT", "2026-12-03T08:00:00", "", "AA-00-00", "JJ37TTYY-" + numDoc.Substring(5));
        }

        [Fact]
        public void RegisterInvoice_ComunicaComCAEEReferencias()
        {
            CAT_Sr cat = new CAT_Sr();
            // References are given as "number|date". The second line is exempt with reason M07 and
            // has no reference.
            cat.addResumoIva(100, 23, "IVA", "PT", 23, "", "EC A/1|2026-11-30");
            cat.addResumoIva(50, 0, "IVA", "PT", 0, "M07", "");

            // The total 173 is the 150 of base plus the 23 of tax from the two lines.
            CAtReturn_Sr ret = Fatura(cat, "201", 173);

            Assert.Equal(0, ret.Code);
            Assert.Contains("FT 2026/201", ret.Description);
            Assert.Contains("47190</", ret.EnvelopeSent);
            // Lines keep the order in which they were added, so the reference shows up in the
            // first stored line.
            FaturasService.Fatura f = mAT.Service<FaturasService>().Faturas[Nif + " FT 2026/201"];
            Assert.Equal(2, f.Linhas.Count);
            Assert.Contains("EC A/1", f.Linhas[0].InnerText);
            Assert.Contains("2026-11-30", f.Linhas[0].InnerText);
            Assert.Equal(150m, f.NetTotal);
            Assert.Equal(23m, f.TaxPayable);
        }

        [Fact]
        public void addResumoIva_JuntaAsLinhasDaMesmaTaxaEAsSuasReferencias()
        {
            CAT_Sr cat = new CAT_Sr();
            cat.addResumoIva(100, 23, "IVA", "PT", 23, "", "EC A/2|2026-11-01");
            cat.addResumoIva(10, 0.6, "IVA", "PT", 6, "", "");
            // References are "number|date" pairs separated by ";". This line repeats EC A/2, and
            // the merged line holds it only once, hence the count of 2 below.
            cat.addResumoIva(20, 4.6, "IVA", "PT", 23, "", "EC A/3|2026-11-02;EC A/2|2026-11-01");

            // Lines at the same rate are merged: 100+20 at 23 gives 120 of base and 27.6 of tax,
            // and 10 with 0.6 at 6 stays apart. The result is 130 net, 28.2 tax and 158.2 in
            // total.
            CAtReturn_Sr ret = Fatura(cat, "202", 158.2);

            Assert.Equal(0, ret.Code);
            FaturasService.Fatura f = mAT.Service<FaturasService>().Faturas[Nif + " FT 2026/202"];
            Assert.Equal(2, f.Linhas.Count);
            Assert.Equal(130m, f.NetTotal);
            Assert.Equal(2, f.Linhas[0].GetElementsByTagName("OrderReference", "http://servicos.portaldasfinancas.gov.pt/faturas/").Count);
            Assert.Equal(28.2m, f.TaxPayable);
        }

        [Fact]
        public void Reset_LimpaAsLinhasEntreDocumentos()
        {
            // One line of each kind is added, so the test can show that Reset drops all three.
            CAT_Sr cat = new CAT_Sr();
            cat.addResumoIva(100, 23, "IVA", "PT", 23, "", "");
            cat.ResIVA_2022_Add("1", 100, 23, "IVA", "PT", "NOR", 23, "", "C", "", 0);
            cat.DocTransp_AppendLine("Artigo", 1, "UN", 1, "");
            Assert.Equal(0, Fatura(cat, "203", 123).Code);

            cat.Reset();
            cat.addResumoIva(10, 0.6, "IVA", "PT", 6, "", "");
            Assert.Equal(0, Fatura(cat, "204", 10.6).Code);

            Assert.Equal(0, cat.ResIVA_2022_GetCount());
            Assert.Single(mAT.Service<FaturasService>().Faturas[Nif + " FT 2026/204"].Linhas);
            // Transporte succeeds with lines in another test, so the -2 here shows that the
            // DocTransp lines were cleared too.
            Assert.Equal(-2, Transporte(cat, "GT A/900", "testes1").Code);
        }

        [Fact]
        public void RegisterDoc_2022_ComDuasLinhasEReferencias()
        {
            CAT_Sr cat = new CAT_Sr();
            // ResIVA_2022_Add returns the line's index, which is used to attach references to that
            // line.
            int normal = cat.ResIVA_2022_Add("1", 100, 23, "IVA", "PT", "NOR", 23, "", "C", "2026-12-02", 0);
            cat.ResIVA_2022_GetResIva(normal).OrderReferences_Add("EC A/10", "2026-11-20");
            int isenta = cat.ResIVA_2022_Add("4", 40, 0, "IVA", "PT", "ISE", 0, "M07", "C", "", 0);
            cat.ResIVA_2022_GetResIva(isenta).InvoiceReferences_Add("FT A/5", "2026-10-01");
            // Another NOR 23 line returns the same index and adds into it: the base becomes 100+10
            // and the tax 23+2.3. That is why the document sends 25.3 of tax and 150 net (110 plus
            // the exempt 40).
            Assert.Equal(normal, cat.ResIVA_2022_Add("1", 10, 2.3, "IVA", "PT", "NOR", 23, "", "C", "2026-12-02", 0));
            Assert.True(cat.ResIVA_2022_GetResIva(normal).AdicionadoNaBase);

            CAtReturn_Sr ret = Doc2022(cat, "FT A/101", 25.3, 150, 175.3);

            Assert.Equal(0, ret.Code);
            Assert.Contains("RegisterInvoiceResponse", ret.EnvelopeReceived);
            FatCoreService.Documento d = mAT.Service<FatCoreService>().Documentos[Nif + " FT A/101"];
            Assert.Equal(2, d.Linhas.Count);
            // The service lists the references of both lines together, with the normal line's
            // reference first.
            Assert.Equal(new[] { "EC A/10", "FT A/5" }, d.Referencias.ToArray());
            Assert.Equal("PT 999999990", d.Cliente);
            Assert.Equal(175.3m, d.GrossTotal);

            // Sending the same number a second time is refused with -3.
            Assert.Equal(-3, Doc2022(cat, "FT A/101", 25.3, 150, 175.3).Code);
        }

        [Fact]
        public void RegisterDoc_2022_TotaisQueNaoBatemComAsLinhas_NaoFicaRegistado()
        {
            CAT_Sr cat = new CAT_Sr();
            cat.ResIVA_2022_Add("1", 100, 23, "IVA", "PT", "NOR", 23, "", "C", "", 0);
            cat.ResIVA_2022_Add("2", 50, 3, "IVA", "PT", "RED", 6, "", "C", "", 0);
            // Removing one line leaves the totals sent below (26 tax, 150 net) describing both
            // lines, since 23+3 and 100+50, so they no longer match the lines.
            cat.ResIVA_2022_Remove(1);

            CAtReturn_Sr ret = Doc2022(cat, "FT A/102", 26, 150, 176);

            Assert.Equal(-2, ret.Code);
            Assert.False(mAT.Service<FatCoreService>().Documentos.ContainsKey(Nif + " FT A/102"));
        }

        [Fact]
        public void ChangeDoc_2022_MudaOEstadoDoDocumentoComunicado()
        {
            CAT_Sr cat = new CAT_Sr();
            cat.ResIVA_2022_Add("1", 100, 23, "IVA", "PT", "NOR", 23, "", "C", "", 0);
            // ChangeDoc_2022 acts on a document already sent, hence this registration first.
            Assert.Equal(0, Doc2022(cat, "FT A/103", 23, 100, 123).Code);

            CAtReturn_Sr ret = cat.ChangeDoc_2022(true, mAT.ClientCertSN, mAT.AtCertSN, "9999", Nif, "1", "testes1", "1.04_01", "Global", "FT A/103", "JJ37MMYY-103",
                "2026-12-02", "FT", 0, "999999990", "PT", "A", "2026-12-05T09:30:00", "AbCd", 0);

            Assert.Equal(0, ret.Code);
            FatCoreService.Documento d = mAT.Service<FatCoreService>().Documentos[Nif + " FT A/103"];
            Assert.Equal("A", d.Estado);
            Assert.Equal("2026-12-05T09:30:00", d.DataEstado);

            // FT A/199 was never sent, so the change gets -4.
            CAtReturn_Sr desconhecido = cat.ChangeDoc_2022(true, mAT.ClientCertSN, mAT.AtCertSN, "9999", Nif, "1", "testes1", "1.04_01", "Global", "FT A/199", "JJ37MMYY-199",
                "2026-12-02", "FT", 0, "999999990", "PT", "A", "2026-12-05T09:30:00", "AbCd", 0);
            Assert.Equal(-4, desconhecido.Code);
        }

        [Fact]
        public void AnulaComDoc_2022_PorDocumentoEPorPeriodo()
        {
            CAT_Sr cat = new CAT_Sr();
            cat.ResIVA_2022_Add("1", 100, 23, "IVA", "PT", "NOR", 23, "", "C", "", 0);
            Assert.Equal(0, Doc2022(cat, "FT A/104", 23, 100, 123).Code);
            Assert.Equal(0, Doc2022(cat, "FT A/105", 23, 100, 123).Code);
            FatCoreService svc = mAT.Service<FatCoreService>();

            // The cancelled document leaves Documentos and goes into Anulados along with its
            // reason.
            Assert.Equal(0, Anula(cat, "FT A/104", "", "").Code);
            Assert.False(svc.Documentos.ContainsKey(Nif + " FT A/104"));
            Assert.Equal("Comunicado por engano", svc.Anulados.Find(a => a.Numero == "FT A/104").Motivo);
            // A second cancel of the same number finds nothing and gets -4.
            Assert.Equal(-4, Anula(cat, "FT A/104", "", "").Code);

            // Cancelling with start date 2026-12-02 removes FT A/105, which Doc2022 issued on that
            // date.
            Assert.Equal(0, Anula(cat, "FT A/000", "2026-12-02", "").Code);
            Assert.False(svc.Documentos.ContainsKey(Nif + " FT A/105"));
        }

        [Fact]
        public void RegistaDocTransp2023_ComDuasLinhas_DevolveOCodigoAT()
        {
            CAT_Sr cat = new CAT_Sr();
            // The first line carries order reference EC A/7, which is later found in the first
            // stored line.
            cat.DocTransp_AppendLine("Parafusos", 100, "UN", 0.1, "EC A/7");
            cat.DocTransp_AppendLine("Porcas", 2.5, "KG", 4, "");

            cDadosTransp_Ret ret = Transporte(cat, "GT A/1", "testes1");

            Assert.Equal(0, ret.Code);
            DocTranspService.DocTransp d = mAT.Service<DocTranspService>().Documentos[Nif + " GT A/1"];
            // The code the service assigns comes back both in ATDocCodeID and inside Description.
            Assert.Equal(d.Codigo, ret.ATDocCodeID);
            Assert.Contains(d.Codigo, ret.Description);
            Assert.Equal(2, d.Linhas.Count);
            Assert.Equal("999999990", d.Terceiro);
            Assert.Contains("EC A/7", d.Linhas[0].InnerText);

            Assert.Equal(-3, Transporte(cat, "GT A/1", "testes1").Code);
        }

        [Fact]
        public void RegistaDocTransp2023_FalhaDoServico_VaiParaOCodigo()
        {
            CAT_Sr cat = new CAT_Sr();
            cat.DocTransp_AppendLine("Parafusos", 1, "UN", 1, "");

            // A wrong password makes the service answer with a SOAP fault. CAT_Sr turns it into
            // -1, with the fault text in Description and the fault envelope in EnvelopeReceived.
            cDadosTransp_Ret ret = Transporte(cat, "GT A/2", "errada");

            Assert.Equal(-1, ret.Code);
            Assert.Contains("Autentica", ret.Description);
            Assert.Contains("Fault", ret.EnvelopeReceived);
            // A failed call stores nothing in the service.
            Assert.False(mAT.Service<DocTranspService>().Documentos.ContainsKey(Nif + " GT A/2"));
        }
    }
}
