/*
 * Tests cObrigAcessoriasSubmit against ObrigAcessoriasService: validation, submission, listing,
 * proof, payment reference, stored errors and the situation and type lists. Submete and Consulta
 * fill in the certificate serials and the taxpayer's and accountant's credentials. Declarations
 * stay in the service's store between tests, so each test uses its own year (2031 to 2037, with
 * 2033 shared only by tests that never list). Lookups go by SubmeteID or by comparing counts.
 */
using System;
using System.IO;
using System.Linq;
using ATWebServices;
using Xunit;

namespace CysaDex.Tests
{
    [Collection("AT")]
    public class ObrigAcessoriasTests
    {
        private readonly StandInFixture mAT;
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own instance,
        /// with a 60 timeout set in the constructor.
        /// </summary>
        private readonly cObrigAcessoriasSubmit mOA = new cObrigAcessoriasSubmit();

        public ObrigAcessoriasTests(StandInFixture at)
        {
            mAT = at;
            mOA.SetRequestTimeout(60);
        }

        private static string Ficheiro(string xml)
        {
            // The temporary file keeps its .tmp name; the calls below identify the declaration by
            // its type argument, not by the file name.
            string f = Path.GetTempFileName();
            File.WriteAllText(f, xml);
            return f;
        }

        private cObrigAcessoriasResult Submete(obrigAcessoriasTipoDec tipo, string xml, string ano, string mes, string nif = "599999993/1", string pwd = "testes1", string toc = "", string tocPwd = "", bool aceita = true)
        {
            // Certificate serials go client first, then AT. aceita defaults to true here, so
            // alerts do not block a submission unless a test asks for that.
            return mOA.SubmeterDeclaracao(true, mAT.ClientCertSN, mAT.AtCertSN, nif, pwd, toc, tocPwd, false, tipo, Ficheiro(xml), aceita, ano, mes);
        }

        private cObrigAcessoriasResult Consulta(obrigAcessoriasTipoDec tipo, obrigAcessorasSitDec sit, string ano, string mes, string toc = "", string filtro = "")
        {
            // The accountant password "toc12345" is sent only when an accountant is given; filtro
            // is the last argument.
            return mOA.ConsultarDeclaracoes(true, mAT.ClientCertSN, mAT.AtCertSN, "599999993/1", "testes1", toc, toc == "" ? "" : "toc12345", false, tipo, sit, ano, mes, filtro);
        }

        [Fact]
        public void ValidarDeclaracao_DevolveErrosEAlertasComALocalizacao()
        {
            string xml = "<M30>\n  <nif>599999993</nif>\n  <obs/>\n  <imposto>abc</imposto>\n</M30>";
            int arquivadas = mAT.Service<ObrigAcessoriasService>().Declaracoes.Count;
            cObrigAcessoriasResult rs = mOA.ValidarDeclaracao(true, mAT.ClientCertSN, mAT.AtCertSN, "599999993/1", "testes1", "", "", false, obrigAcessoriasTipoDec.obrigM30, Ficheiro(xml));

            Assert.Equal(-1, rs.Codigo);
            Assert.Equal(1, rs.getErrosCount());
            Assert.Equal("E03", rs.getErro(0).Codigo);
            Assert.Equal("imposto", rs.getErro(0).Campo);
            Assert.Equal("4", rs.getErro(0).FiLinha);
            Assert.Equal("4", rs.getErro(0).FiCol);
            Assert.Equal(1, rs.getAlertasCount());
            Assert.Equal("obs", rs.getAlerta(0).Campo);
            Assert.Equal("3", rs.getAlerta(0).FiLinha);
            // Validation leaves the store unchanged.
            Assert.Equal(arquivadas, mAT.Service<ObrigAcessoriasService>().Declaracoes.Count);

            cObrigAcessoriasResult mal = mOA.ValidarDeclaracao(true, mAT.ClientCertSN, mAT.AtCertSN, "599999993/1", "testes1", "", "", false, obrigAcessoriasTipoDec.obrigM30, Ficheiro("<M30>\n<a></b></M30>"));
            Assert.Equal("E01", mal.getErro(0).Codigo);
            Assert.Equal("2", mal.getErro(0).FiLinha);
        }

        [Fact]
        public void SubmeterDeclaracao_ArquivaComIdDataEPeriodo()
        {
            cObrigAcessoriasResult rs = Submete(obrigAcessoriasTipoDec.obrigDMR, "<DMR><imposto>10</imposto></DMR>", "2031", "5");

            Assert.Equal(0, rs.Codigo);
            Assert.Equal(5, rs.Mes);
            // SubmeteData begins with today's local date in yyyy-MM-dd form.
            Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), rs.SubmeteData);
            ObrigAcessoriasService.Declaracao d = mAT.Service<ObrigAcessoriasService>().Declaracoes.Single(x => x.Id.ToString() == rs.SubmeteID);
            Assert.Equal("DMR", d.Modelo);
            Assert.Equal("599999993", d.Nif);
            Assert.Equal((short)2031, d.Ano);
            Assert.Equal((short)5, d.Mes);
            // Situation "3" is the code that the listing later shows as "Certa".
            Assert.Equal("3", d.Situacao);

            // com alertas, só aceitando-os
            int arquivadas = mAT.Service<ObrigAcessoriasService>().Declaracoes.Count;
            cObrigAcessoriasResult semAceitar = Submete(obrigAcessoriasTipoDec.obrigDMR, "<DMR><obs/></DMR>", "2031", "6", aceita: false);
            // With alerts and aceita false, the result is -6 and nothing is archived. Accepting
            // the alerts lets the same file through.
            Assert.Equal(-6, semAceitar.Codigo);
            Assert.Equal(arquivadas, mAT.Service<ObrigAcessoriasService>().Declaracoes.Count);
            Assert.Equal(0, Submete(obrigAcessoriasTipoDec.obrigDMR, "<DMR><obs/></DMR>", "2031", "6").Codigo);
        }

        [Fact]
        public void ConsultarDeclaracoes_ListaAsArquivadasEFiltraPeloNifDoContribuinte()
        {
            string xml = "<M10><ano>2032</ano></M10>";
            string proprio = Submete(obrigAcessoriasTipoDec.obrigM10, xml, "2032", "", toc: "123456789", tocPwd: "toc12345").SubmeteID;
            // The second call has the accountant submit under its own NIF, so the two declarations
            // differ only in whose NIF they carry.
            string outro = Submete(obrigAcessoriasTipoDec.obrigM10, xml, "2032", "", "123456789", "toc12345", "123456789", "toc12345").SubmeteID;

            cObrigAcessoriasResult rs = Consulta(obrigAcessoriasTipoDec.obrigM10, obrigAcessorasSitDec.obrigTodasSit, "2032", "", "123456789");
            Assert.Equal(0, rs.Codigo);
            // The listing returns both declarations in submission order.
            Assert.Equal(new[] { proprio, outro }, Enumerable.Range(0, rs.getDeclaracoesCount()).Select(i => rs.getDeclaracoes(i).IdDeclaracao));
            cObrigAcessoriasConsultaDecl d = rs.getDeclaracoes(0);
            Assert.Equal("2032", d.Ano);
            Assert.Equal("", d.Mes);
            Assert.Equal("3", d.SitCodigo);
            Assert.Equal("Certa", d.SitDesc);
            // The XML is ASCII, so its character count equals the file size that was reported.
            Assert.Equal(xml.Length.ToString(), d.TamanhoFicheiro);
            Assert.Equal("M10_" + proprio + ".xml", d.NomeFicheiro);
            Assert.Equal("123456789", d.NifCC);

            // The filter is matched against the declaration's NIF, which leaves only the one the
            // accountant submitted as taxpayer.
            cObrigAcessoriasResult filtrado = Consulta(obrigAcessoriasTipoDec.obrigM10, obrigAcessorasSitDec.obrigTodasSit, "2032", "", "123456789", "123456789");
            Assert.Equal(1, filtrado.getDeclaracoesCount());
            Assert.Equal(outro, filtrado.getDeclaracoes(0).IdDeclaracao);
            // sem o TOC, o contribuinte só vê as suas
            Assert.Equal(1, Consulta(obrigAcessoriasTipoDec.obrigM10, obrigAcessorasSitDec.obrigTodasSit, "2032", "").getDeclaracoesCount());
        }

        [Fact]
        public void ConsultarDeclaracoes_SoOTOC_ListaAsQueEntregou()
        {
            string id = Submete(obrigAcessoriasTipoDec.obrigM25, "<M25/>", "2037", "", toc: "123456789", tocPwd: "toc12345").SubmeteID;
            // Empty taxpayer NIF and password, so only the accountant's credentials are checked,
            // and the listing is filtered by the taxpayer's NIF.
            Func<string, cObrigAcessoriasResult> soToc = pwd => mOA.ConsultarDeclaracoes(true, mAT.ClientCertSN, mAT.AtCertSN, "", "", "123456789", pwd, false,
                obrigAcessoriasTipoDec.obrigM25, obrigAcessorasSitDec.obrigTodasSit, "2037", "", "599999993");

            cObrigAcessoriasResult rs = soToc("toc12345");
            Assert.Equal(0, rs.Codigo);
            Assert.Equal(1, rs.getDeclaracoesCount());
            Assert.Equal(id, rs.getDeclaracoes(0).IdDeclaracao);
            // A wrong accountant password makes the whole call fail with -10000.
            Assert.Equal(-10000, soToc("errada").Codigo);
        }

        [Fact]
        public void ObterComprovativo_GravaOPdfNumFicheiroTemporario()
        {
            string id = Submete(obrigAcessoriasTipoDec.obrigM25, "<M25/>", "2033", "").SubmeteID;
            cObrigAcessoriasResult rs = mOA.ObterComprovativo(true, mAT.ClientCertSN, mAT.AtCertSN, "599999993/1", "testes1", "", "", false, obrigAcessoriasTipoDec.obrigM25, id);

            Assert.Equal(0, rs.Codigo);
            // Entrega_Pag_TempFile is the path of the PDF proof written by the call.
            string pdf = File.ReadAllText(rs.Entrega_Pag_TempFile);
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("declaracao " + id, pdf);
        }

        [Fact]
        public void ObterRefPagamento_DevolveOsDadosDePagamentoEmEuros()
        {
            // Both <imposto> elements count: 123.45 + 10 = 133.45.
            string id = Submete(obrigAcessoriasTipoDec.obrigM30, "<M30><imposto>123.45</imposto><imposto>10</imposto></M30>", "2033", "2").SubmeteID;
            cObrigAcessoriasResult rs = mOA.ObterRefPagamento(true, mAT.ClientCertSN, mAT.AtCertSN, "599999993/1", "testes1", "", "", false, obrigAcessoriasTipoDec.obrigM30, id);

            Assert.Equal(0, rs.Codigo);
            Assert.Equal("10095", rs.DadosPag_Entidade);
            Assert.Equal(9, rs.DadosPag_Referencia.Length);
            // The amount is compared to 2 decimal places.
            Assert.Equal(133.45, rs.DadosPag_Montante, 2);
            Assert.Equal("599999993", rs.DadosPag_NIF);
            // The period pads the month (2 becomes "02"), and the deadline of 2033-03-20 falls in
            // the following month, given as a date-time string.
            Assert.Equal("2033/02", rs.DadosPag_Periodo);
            Assert.Equal("2033-03-20 00:00:00", rs.DadosPag_DataLimite);
            Assert.Contains("montante 133.45 EUR", File.ReadAllText(rs.Entrega_Pag_TempFile));
        }

        [Fact]
        public void ObterErrosDeclaracao_DevolveOsErrosDaDeclaracaoArquivada()
        {
            // The file's root is M30 while the type is M04. The result is -1, yet the declaration
            // is archived with an id, so its errors can be fetched below.
            cObrigAcessoriasResult sub = Submete(obrigAcessoriasTipoDec.obrigM04, "<M30><mes>x</mes></M30>", "2033", "");
            Assert.Equal(-1, sub.Codigo);
            Assert.NotEqual("", sub.SubmeteID);

            cObrigAcessoriasResult rs = mOA.ObterErrosDeclaracao(true, mAT.ClientCertSN, mAT.AtCertSN, "599999993/1", "testes1", "", "", false, obrigAcessoriasTipoDec.obrigM04, sub.SubmeteID);
            Assert.Equal(0, rs.Codigo);
            // Two errors are stored, E02 then E03, with E03 on "mes".
            Assert.Equal(new[] { "E02", "E03" }, Enumerable.Range(0, rs.getErrosCount()).Select(i => rs.getErro(i).Codigo));
            Assert.Equal("mes", rs.getErro(1).Campo);
        }

        [Fact]
        public void ListasDeSituacoesETipos_SeguemOsValoresDosEnums()
        {
            // Both lists are "value:name" entries separated by ';'. The trailing ';' is trimmed so
            // that Split yields no empty last entry.
            string[] sit = mOA.GetListaSitDeclaracao().TrimEnd(';').Split(';');
            string[] tipos = mOA.GetListaTipoDeclaracao().TrimEnd(';').Split(';');

            Assert.Equal(Enum.GetValues(typeof(obrigAcessorasSitDec)).Length, sit.Length);
            // Indexing the array by the enum's int value relies on entry i having value i, in enum
            // order.
            Assert.Equal((int)obrigAcessorasSitDec.obrigCerta + ":Certa", sit[(int)obrigAcessorasSitDec.obrigCerta]);
            Assert.Equal((int)obrigAcessorasSitDec.obrigRejeitada + ":Rejeitada", sit[(int)obrigAcessorasSitDec.obrigRejeitada]);
            Assert.Equal(Enum.GetValues(typeof(obrigAcessoriasTipoDec)).Length, tipos.Length);
            Assert.Equal((int)obrigAcessoriasTipoDec.obrigM25 + ":Modelo 25", tipos[(int)obrigAcessoriasTipoDec.obrigM25]);
        }

        [Fact]
        public void ConsultarDeclaracoes_FiltraPelaSituacao()
        {
            string certa = Submete(obrigAcessoriasTipoDec.obrigM39, "<M39/>", "2034", "1").SubmeteID;
            string errada = Submete(obrigAcessoriasTipoDec.obrigM39, "<M39><imposto>?</imposto></M39>", "2034", "1").SubmeteID;

            Assert.Equal(2, Consulta(obrigAcessoriasTipoDec.obrigM39, obrigAcessorasSitDec.obrigTodasSit, "2034", "1").getDeclaracoesCount());
            cObrigAcessoriasResult c = Consulta(obrigAcessoriasTipoDec.obrigM39, obrigAcessorasSitDec.obrigCerta, "2034", "1");
            Assert.Equal(certa, c.getDeclaracoes(0).IdDeclaracao);
            Assert.Equal(1, c.getDeclaracoesCount());
            // An Errada declaration is still archived and can be listed, with its own errors
            // attached.
            cObrigAcessoriasResult e = Consulta(obrigAcessoriasTipoDec.obrigM39, obrigAcessorasSitDec.obrigErrada, "2034", "1");
            Assert.Equal(errada, e.getDeclaracoes(0).IdDeclaracao);
            Assert.Equal("E03", e.getDeclaracoes(0).getErro(0).Codigo);
            Assert.Equal(1, e.getDeclaracoesCount());
            Assert.Equal(0, Consulta(obrigAcessoriasTipoDec.obrigM39, obrigAcessorasSitDec.obrigSubmetida, "2034", "1").getDeclaracoesCount());
        }

        [Fact]
        public void AnoEMes_SoSeguemQuandoDados()
        {
            // A whitespace year and a null month both count as absent: Mes comes back 0, and the
            // stored Ano and Mes are null.
            cObrigAcessoriasResult semPeriodo = Submete(obrigAcessoriasTipoDec.obrigM04, "<M04/>", " ", null);
            Assert.Equal(0, semPeriodo.Mes);
            ObrigAcessoriasService.Declaracao d = mAT.Service<ObrigAcessoriasService>().Declaracoes.Single(x => x.Id.ToString() == semPeriodo.SubmeteID);
            Assert.Null(d.Ano);
            Assert.Null(d.Mes);

            // sem Mes no pedido, vale o mês do ficheiro, que a resposta devolve
            cObrigAcessoriasResult doFicheiro = Submete(obrigAcessoriasTipoDec.obrigM04, "<M04><ano>2035</ano><mes>7</mes></M04>", "", "");
            Assert.Equal(7, doFicheiro.Mes);

            cObrigAcessoriasResult todos = Consulta(obrigAcessoriasTipoDec.obrigM04, obrigAcessorasSitDec.obrigTodasSit, "", "");
            string[] ids = Enumerable.Range(0, todos.getDeclaracoesCount()).Select(i => todos.getDeclaracoes(i).IdDeclaracao).ToArray();
            Assert.Contains(semPeriodo.SubmeteID, ids);
            Assert.Contains(doFicheiro.SubmeteID, ids);
            // Only this test archives M04 for 2035/7, so exactly one declaration matches.
            Assert.Equal(1, Consulta(obrigAcessoriasTipoDec.obrigM04, obrigAcessorasSitDec.obrigTodasSit, "2035", "7").getDeclaracoesCount());
        }

        [Fact]
        public void ObterComprovativo_IdDesconhecidoDaCodigoDeErro()
        {
            cObrigAcessoriasResult rs = mOA.ObterComprovativo(true, mAT.ClientCertSN, mAT.AtCertSN, "599999993/1", "testes1", "", "", false, obrigAcessoriasTipoDec.obrigDMR, "999999");
            // An unknown id gives -3 and no temporary file.
            Assert.Equal(-3, rs.Codigo);
            Assert.Equal("", rs.Entrega_Pag_TempFile);
        }

        [Fact]
        public void FalhaSoap_DaCodigoMenos10000()
        {
            cObrigAcessoriasResult rs = Submete(obrigAcessoriasTipoDec.obrigDMR, "<DMR/>", "2036", "1", pwd: "errada");
            // Here a failed authentication is reported as -10000 in Codigo.
            Assert.Equal(-10000, rs.Codigo);
            Assert.Contains("Autentica", rs.Mensagem);
            // 2036 is used only by this test, so no declaration for that year shows nothing was
            // archived.
            Assert.DoesNotContain(mAT.Service<ObrigAcessoriasService>().Declaracoes, x => x.Ano == 2036);
        }
    }
}
