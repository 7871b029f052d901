using System;
using System.Linq;
using ATWebServices;
using Xunit;

namespace CysaDex.Tests
{
    [Collection("AT")]
    public class TaxFreeTests
    {
        private const string Nif = "599999993";
        private const string Intermediario = "500000000";
        /// <summary>
        /// Formatted once, when the class is first used; it is the invoice date and every date
        /// bound in Pesquisa, so searches cover the invoices made in the same run.
        /// </summary>
        private static readonly string Hoje = DateTime.Today.ToString("yyyy-MM-dd");
        /// <summary>
        /// Static, so every invoice built by Fatura in the run gets a distinct number, whichever
        /// test builds it; the first one is 1.
        /// </summary>
        private static int mSeq;

        private readonly StandInFixture mAT;

        public TaxFreeTests(StandInFixture at)
        {
            mAT = at;
        }

        /// <summary>
        /// Search results stay on the client instance that ran the search, which is why Pesquisa
        /// can be given an existing client.
        /// </summary>
        private cTaxFree Novo()
        {
            cTaxFree tf = new cTaxFree();
            tf.ATCertSN = mAT.AtCertSN;
            tf.JalridorCertSN = mAT.ClientCertSN;
            return tf;
        }

        // Uma fatura identificada pelo ATCUD (atcud) ou pelo número e hash, com duas linhas e duas taxas de IVA
        private static TaxFreeFactura Fatura(bool atcud, string hash = "")
        {
            // n = ++mSeq, so the first invoice gets ATCUD "JJTF1-1" or number "FT TF/1"; with
            // atcud the number stays unset, and the search test sees it as an empty DocFt_Numero.
            int n = ++mSeq;
            TaxFreeFactura fac = new TaxFreeFactura();
            if (atcud) fac.ATCud = "JJTF" + n + "-" + n; else fac.Numero = "FT TF/" + n;
            fac.HashTerm = hash;
            fac.SAFT_TipoDoc = "FT";
            fac.Data = Hoje;
            fac.Doc_Total = 184.5;
            // VAT slot 2 stays at its default between the two filled slots; the communication
            // query test depends on that gap.
            fac.Iva1_Taxa = 23;
            fac.Iva1_Val = 23;
            fac.Iva3_Taxa = 6;
            fac.Iva3_Val = 3;
            // 20.5 per invoice, so a communication of two invoices adds up to the 41 the refund
            // query reports once they are certified.
            fac.Montante_Restituir = 20.5;
            // The empty entry between SN1 and SN2 does not survive: the query returns "SN1;SN2".
            fac.AddLinhaToFactura("ELE", "Telemóvel", 1, 100, "SN1;;SN2");
            fac.AddLinhaToFactura("TXT", "Camisola", 2, 50, "");
            return fac;
        }

        private TaxFreeReturn Submete(cTaxFree tf, string doc, string intermediario = "", string password = "testes1", string anterior = "")
        {
            // The traveller name has surrounding spaces and comes back trimmed in the QR content
            // and the query. 4 and 26 come back as Reembolso_TotalGarantia and
            // Reembolso_IvaLiquidado. The identifier is "ID-" plus the document number.
            return tf.TaxFreeSubmission(true, Nif, "1", password, "ID-" + doc, "Loja Teste", anterior, "  John Smith ", taxFreeTipoDocumento.tfTipoDoc_PASSAPORTE,
                doc, "GB", "GB", "", "1980-05-17", 4, 26, intermediario);
        }

        // Submete uma comunicação com uma fatura com ATCUD e outra com número e hash
        private cTaxFree ComDuasFaturas(string doc, out TaxFreeReturn ret, string intermediario = "")
        {
            cTaxFree tf = Novo();
            tf.FacturasComunicar_AppendFactura(Fatura(true));
            // The 40-character hash is a at 0 to 9, b at 10, c at 11 to 19, d at 20, e at 21 to
            // 29, f at 30 and g at 31 to 39. Each position kept by the shortening therefore holds
            // a distinct letter, and the query returns "abdf".
            tf.FacturasComunicar_AppendFactura(Fatura(false, new string('a', 10) + "b" + new string('c', 9) + "d" + new string('e', 9) + "f" + new string('g', 9)));
            ret = Submete(tf, doc, intermediario);
            return tf;
        }

        private TaxFreeReturn Pesquisa(string doc, taxFreeEstadoFact estado, cTaxFree tf = null)
        {
            // Every date bound is Hoje, and the document number narrows the results to one test's
            // communications. With no client given a new one is used, so only the count on the
            // returned value can be read.
            return (tf ?? Novo()).TaxFreeSearch(true, Nif, "1", "testes1", "", "", Hoje, Hoje, estado, Hoje, Hoje,
                taxFreeTipoDocumento.tfTipoDoc_PASSAPORTE, doc, "GB");
        }

        [Fact]
        public void Submission_RegistaComunicacaoComCodigoEQR()
        {
            ComDuasFaturas("P100", out TaxFreeReturn ret);

            Assert.True(ret.RetOk, ret.RetDescription);
            Assert.Equal("2001", ret.RetCode);
            // The code embeds the seller NIF 599999993, split into groups of three digits.
            Assert.Matches(@"^PT\.599\.999\.993\.ZTF\.\d+\.\d\d$", ret.Submit_TaxFreeCommCode);
            Assert.StartsWith(ret.Submit_TaxFreeCommCode + "*John Smith*PASSAPORTE P100 GB*GB*0*2*", ret.Submit_QRCodeContent);
            Assert.Equal(DateTime.Today, ret.RetDatetime.Date);
            TaxFreeService.Comunicacao c = mAT.Service<TaxFreeService>().Comunicacoes.Single(x => x.Code == ret.Submit_TaxFreeCommCode);
            Assert.Equal(2, c.Faturas.Count);
            // Cada fatura leva o seu total; a garantia só vai uma vez, no reembolso
            Assert.Equal("184.5", c.Comm.SelectSingleNode("Invoices/InvoicesList/Invoice/GrossTotal").InnerText);

            // outra comunicação do mesmo viajante indica a anterior em vez dele
            cTaxFree tf = Novo();
            tf.FacturasComunicar_AppendFactura(Fatura(true));
            TaxFreeReturn seguinte = Submete(tf, "P100", anterior: ret.Submit_TaxFreeCommCode);
            Assert.True(seguinte.RetOk, seguinte.RetDescription);
            TaxFreeQueryReturn q = Novo().TaxFreeComQuery(true, Nif, "1", "testes1", seguinte.Submit_TaxFreeCommCode);
            Assert.Equal(ret.Submit_TaxFreeCommCode, q.TaxFreeCommCodeAnterior);
            Assert.Equal("P100", q.Cli_DocId_Numero);
        }

        [Fact]
        public void Search_PorDocumentoEEstado_DevolveUmRegistoPorFatura()
        {
            cTaxFree tf = ComDuasFaturas("P200", out TaxFreeReturn sub);

            TaxFreeReturn ret = Pesquisa("P200", taxFreeEstadoFact.tfEstado_PESQUISATODOS, tf);

            Assert.True(ret.RetOk, ret.RetDescription);
            Assert.Equal("2005", ret.RetCode);
            Assert.Equal(2, ret.Search_ResultCount);
            // Records come back one per invoice, in the order the invoices were appended: the
            // ATCUD invoice first, the numbered one second.
            TaxFreeSearchRecord a = tf.getTaxFreeSearchRecord(0), b = tf.getTaxFreeSearchRecord(1);
            Assert.Equal(sub.Submit_TaxFreeCommCode, a.TaxFreeCommCode);
            Assert.Equal("ID-P200", a.Identifier);
            Assert.StartsWith("JJTF", a.DocFt_ATCud);
            Assert.Equal("", a.DocFt_Numero);
            Assert.StartsWith("FT TF/", b.DocFt_Numero);
            Assert.Equal(taxFreeEstadoFact.tfEstado_COMUNICACAO_REGISTADA, b.DocFt_Estado);
            Assert.Equal(taxFreeTipoDocumento.tfTipoDoc_PASSAPORTE, b.Cli_DocId_Tipo);
            Assert.Equal("GB", b.Cli_DocId_Pais);
            Assert.Equal(20.5, b.DocFt_MontanteReembolsavel);

            // A search that finds nothing also empties the records kept on tf from the previous
            // search, so index 0 then throws.
            TaxFreeReturn certificadas = Pesquisa("P200", taxFreeEstadoFact.tfEstado_FATURA_CERTIFICADA, tf);
            Assert.True(certificadas.RetOk);
            Assert.Equal(0, certificadas.Search_ResultCount);
            Assert.Throws<ArgumentOutOfRangeException>(() => tf.getTaxFreeSearchRecord(0));
        }

        [Fact]
        public void ComQuery_DevolveFaturasLinhasENumerosDeSerie()
        {
            // The intermediary given here is what Reembolso_Intermediario_NIF reports below.
            ComDuasFaturas("P300", out TaxFreeReturn sub, Intermediario);

            TaxFreeQueryReturn q = Novo().TaxFreeComQuery(true, Nif, "1", "testes1", sub.Submit_TaxFreeCommCode);

            Assert.Equal("2003", q.RetCode);
            Assert.Equal(sub.Submit_QRCodeContent, q.QRCodeContent);
            Assert.Equal("ID-P300", q.TaxFreeComIdentifier);
            Assert.Equal(Nif, q.Empresa_NIF);
            Assert.Equal("Loja Teste", q.Empresa_DesignaComercial);
            Assert.Equal("John Smith", q.Cli_Nome);
            Assert.Equal("P300", q.Cli_DocId_Numero);
            Assert.Equal("1980-05-17", q.Cli_DataNasce);
            Assert.Equal(4, q.Reembolso_TotalGarantia);
            Assert.Equal(26, q.Reembolso_IvaLiquidado);
            Assert.Equal(Intermediario, q.Reembolso_Intermediario_NIF);
            Assert.Equal(2, q.Fact_NumFac);
            TaxFreeFactura f = q.Fact_GetFactura(0);
            Assert.StartsWith("JJTF", f.ATCud);
            Assert.Equal(Hoje, f.Data);
            Assert.Equal(184.5, f.Doc_Total);
            // As taxas voltam pela posição: a do slot 3 chega no slot 2
            Assert.Equal(23, f.Iva1_Taxa);
            Assert.Equal(6, f.Iva2_Taxa);
            Assert.Equal(3, f.Iva2_Val);
            Assert.Equal(0, f.Iva3_Taxa);
            Assert.Equal(2, f.getLinhasCount());
            Assert.Equal("SN1;SN2", f.getLinhaFactura(0).Pro_ListaNumSerie);
            Assert.Equal("Telemóvel", f.getLinhaFactura(0).Pro_Descricao);
            Assert.Equal(2, f.getLinhaFactura(1).Pro_Quantidade);
            Assert.Equal("", f.getLinhaFactura(1).Pro_ListaNumSerie);
            Assert.StartsWith("FT TF/", q.Fact_GetFactura(1).Numero);

            // An unknown code does not throw: it returns 4002 and no invoices.
            TaxFreeQueryReturn none = Novo().TaxFreeComQuery(true, Nif, "1", "testes1", "PT.599.999.993.ZTF.99999.00");
            Assert.Equal("4002", none.RetCode);
            Assert.Equal(0, none.Fact_NumFac);
        }

        [Fact]
        public void HashTerm_LongoReduzidoAQuatroCaracteres_CurtoEnviadoTalComo()
        {
            ComDuasFaturas("P400", out TaxFreeReturn sub);
            TaxFreeQueryReturn q = Novo().TaxFreeComQuery(true, Nif, "1", "testes1", sub.Submit_TaxFreeCommCode);
            // posições 0, 10, 20 e 30 do hash
            Assert.Equal("abdf", q.Fact_GetFactura(1).HashTerm);

            cTaxFree tf = Novo();
            // um hash de 22 a 30 caracteres não chega à posição 30: vai tal como é
            tf.FacturasComunicar_AppendFactura(Fatura(false, new string('h', 25)));
            TaxFreeReturn curto = Submete(tf, "P401");
            Assert.False(curto.RetOk);
            Assert.Equal("4003", curto.RetCode);
            Assert.Contains("HashTermination", curto.RetDescription);
        }

        [Fact]
        public void Annulment_AnulaUmaVez()
        {
            cTaxFree tf = ComDuasFaturas("P500", out TaxFreeReturn sub);

            // Annuls the whole communication, so the search by the annulled state finds both
            // invoices; a second annulment of the same code fails with 4004.
            TaxFreeReturn ret = tf.TaxFreeAnnulment(true, Nif, "1", "testes1", sub.Submit_TaxFreeCommCode);

            Assert.True(ret.RetOk, ret.RetDescription);
            Assert.Equal("2002", ret.RetCode);
            Assert.Equal(2, Pesquisa("P500", taxFreeEstadoFact.tfEstado_COMUNICACAO_ANULADA).Search_ResultCount);
            TaxFreeReturn again = tf.TaxFreeAnnulment(true, Nif, "1", "testes1", sub.Submit_TaxFreeCommCode);
            Assert.False(again.RetOk);
            Assert.Equal("4004", again.RetCode);
        }

        [Fact]
        public void ContingencySubmission_RegistaOCodigoDoVendedor_SoComUmaFatura()
        {
            cTaxFree tf = Novo();
            tf.FacturasComunicar_AppendFactura(Fatura(true));
            tf.FacturasComunicar_AppendFactura(Fatura(true));
            // In contingency the seller supplies the code and the QR content itself, and both come
            // back unchanged in the reply.
            string code = "PT.599.999.993.AAA.1.01", qr = code + "*John Smith*0*P600*GB*GB*19800517*0";
            Func<TaxFreeReturn> envia = () => tf.TaxFreeContingencySubmission(true, Nif, "1", "testes1", "Loja Teste", "ID-P600", code, qr, "", "John Smith",
                taxFreeTipoDocumento.tfTipoDoc_OUTRO, "P600", "GB", "GB", "", "1980-05-17", 4, 26, "");

            // Assert.Throws matches the exact type, so the two-invoice call must throw Exception
            // itself, not a subclass.
            Exception ex = Assert.Throws<Exception>(() => envia());
            Assert.Contains("uma fatura", ex.Message);

            tf.FacturasComunicar_Clear();
            // A four-character hash is stored as given.
            tf.FacturasComunicar_AppendFactura(Fatura(false, "wxyz"));
            TaxFreeReturn ret = envia();
            Assert.True(ret.RetOk, ret.RetDescription);
            Assert.Equal(code, ret.Submit_TaxFreeCommCode);
            Assert.Equal(qr, ret.Submit_QRCodeContent);
            TaxFreeQueryReturn q = Novo().TaxFreeComQuery(true, Nif, "1", "testes1", code);
            Assert.Equal(taxFreeTipoDocumento.tfTipoDoc_OUTRO, q.Cli_DocId_Tipo);
            Assert.Equal("wxyz", q.Fact_GetFactura(0).HashTerm);
            // Sending the same code again once it is registered gets 4006.
            Assert.Equal("4006", envia().RetCode);

            tf.FacturasComunicar_Clear();
            tf.FacturasComunicar_AppendFactura(Fatura(true));
            string code2 = "PT.599.999.993.AAA.2.01";
            // The second contingency code names the first as the previous communication, as a
            // normal submission does through anterior.
            TaxFreeReturn seguinte = tf.TaxFreeContingencySubmission(true, Nif, "1", "testes1", "Loja Teste", "ID-P601", code2, code2 + "*John Smith", code,
                "John Smith", taxFreeTipoDocumento.tfTipoDoc_OUTRO, "P600", "GB", "GB", "", "1980-05-17", 4, 26, "");
            Assert.True(seguinte.RetOk, seguinte.RetDescription);
            Assert.Equal(code, Novo().TaxFreeComQuery(true, Nif, "1", "testes1", code2).TaxFreeCommCodeAnterior);
        }

        [Fact]
        public void DomesticCertification_CertificaAsFaturas()
        {
            cTaxFree tf = ComDuasFaturas("P700", out TaxFreeReturn sub);

            // Certifies the invoices of the communication with the given code and date; after that
            // the communication can no longer be annulled, hence the 4004 below.
            TaxFreeReturn ret = tf.TaxFreeDomesticCertificationSubmission(true, Nif, "1", "testes1", sub.Submit_TaxFreeCommCode, "PT000100", Hoje);

            Assert.True(ret.RetOk, ret.RetDescription);
            Assert.Equal("2006", ret.RetCode);
            Assert.Equal(2, Pesquisa("P700", taxFreeEstadoFact.tfEstado_FATURA_CERTIFICADA).Search_ResultCount);
            Assert.Equal("4004", tf.TaxFreeAnnulment(true, Nif, "1", "testes1", sub.Submit_TaxFreeCommCode).RetCode);
        }

        [Fact]
        public void ForeignCertification_CertificaNoPaisIndicado()
        {
            cTaxFree tf = ComDuasFaturas("P800", out TaxFreeReturn sub);
            // Keeps the first invoice that was actually communicated, then replaces the client's
            // list with a new invoice that the communication never contained.
            TaxFreeFactura outra = tf.FacturasComunicar_GetFactura(0);
            tf.FacturasComunicar_Clear();
            tf.FacturasComunicar_AppendFactura(Fatura(true));

            // This call differs from the successful one in two ways, the uncommunicated invoice
            // and the empty argument before the date, so the 4005 is tied to neither one alone.
            TaxFreeReturn alheia = tf.TaxFreeForeignCertificationSubmission(true, Nif, "1", "testes1", sub.Submit_TaxFreeCommCode, "ES", "", Hoje);
            Assert.False(alheia.RetOk);
            Assert.Equal("4005", alheia.RetCode);

            tf.FacturasComunicar_Clear();
            tf.FacturasComunicar_AppendFactura(outra);
            TaxFreeReturn ret = tf.TaxFreeForeignCertificationSubmission(true, Nif, "1", "testes1", sub.Submit_TaxFreeCommCode, "ES", "ES000280", Hoje);

            Assert.True(ret.RetOk, ret.RetDescription);
            Assert.Equal("2004", ret.RetCode);
            // Only the invoice sent in the certification changes state; the other one stays
            // registered.
            TaxFreeService.Comunicacao c = mAT.Service<TaxFreeService>().Comunicacoes.Single(x => x.Code == sub.Submit_TaxFreeCommCode);
            Assert.Equal(TaxFreeService.Certificada, c.Faturas[0].Estado);
            Assert.Equal(TaxFreeService.Registada, c.Faturas[1].Estado);
        }

        [Fact]
        public void RefundQuery_IntermediarioSabeOMontanteDepoisDaCertificacao()
        {
            cTaxFree tf = ComDuasFaturas("P900", out TaxFreeReturn sub, Intermediario);
            cTaxFree inter = Novo();
            // The intermediary queries with its own NIF and password through a separate client;
            // the seller doing the same gets 4007.
            Func<TaxFreeReturn> consulta = () => inter.TaxFreeRefundQueryByRefundCompany(true, Intermediario, "1", "intermediario1", sub.Submit_TaxFreeCommCode);

            TaxFreeReturn antes = consulta();
            Assert.True(antes.RetOk, antes.RetDescription);
            Assert.Equal("2007", antes.RetCode);
            // -1 means no amount is known yet while the invoices are uncertified; after domestic
            // certification it is 2 × 20.5 = 41.
            Assert.Equal(-1, antes.Reembolso_Valor);

            Assert.True(tf.TaxFreeDomesticCertificationSubmission(true, Nif, "1", "testes1", sub.Submit_TaxFreeCommCode, "PT000100", Hoje).RetOk);
            Assert.Equal(41, consulta().Reembolso_Valor);

            TaxFreeReturn vendedor = tf.TaxFreeRefundQueryByRefundCompany(true, Nif, "1", "testes1", sub.Submit_TaxFreeCommCode);
            Assert.False(vendedor.RetOk);
            Assert.Equal("4007", vendedor.RetCode);
        }

        [Fact]
        public void SoapFault_PasswordErrada_DevolveMenos10()
        {
            cTaxFree tf = Novo();
            tf.FacturasComunicar_AppendFactura(Fatura(true));

            // Positional arguments: no intermediary and a wrong password.
            TaxFreeReturn ret = Submete(tf, "P1000", "", "errada");

            Assert.False(ret.RetOk);
            // The authentication SOAP fault is returned as RetCode -10 instead of being thrown.
            Assert.Equal("-10", ret.RetCode);
            Assert.Contains("Autentica", ret.RetDescription);
        }
    }
}
