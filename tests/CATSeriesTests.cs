/*
 * Checks the series calls of CAT_Sr (register, consult, finalize and annul, plain and AutoFT) and
 * the agreement queries, against the services behind StandInFixture. Each test registers its own
 * series through the helper wrappers and takes its validation code with Codigo. It passes that
 * code to the later calls and reads the results from the returned InfoSeries or InfoAcordos.
 * Unlike the document calls, success codes here are 2001 for register, 2002 for finalize, 2003 for
 * annul and 2004 for consult. Service refusals are 4001 to 4005, and -1 means a local error or a
 * SOAP fault.
 */
using System;
using Xunit;

namespace CysaDex.Tests
{
    /// <summary>
    /// Shares StandInFixture with the other "AT" tests, so every series name here is unique,
    /// because registering a name twice gets 4001.
    /// </summary>
    [Collection("AT")]
    public class CATSeriesTests
    {
        private const string Nif = "599999993";
        private readonly StandInFixture mAT;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own CAT_Sr while the
        /// series state lives in the fixture.
        /// </summary>
        private readonly CAT_Sr mCat = new CAT_Sr();

        public CATSeriesTests(StandInFixture at)
        {
            mAT = at;
        }

        /// <summary>
        /// formacao and recuperacao pick the series type, as the theory below shows. password
        /// defaults to the value the other tests succeed with.
        /// </summary>
        private CAtReturn_Sr Regista(string serie, string tipo, bool formacao = false, bool recuperacao = false, string password = "testes1")
        {
            return mCat.RegistarSerie(true, mAT.ClientCertSN, mAT.AtCertSN, Nif, "1", password, serie, tipo, 1, "2026-01-01", 1234, "PI", formacao, recuperacao);
        }

        private CAtReturn_Sr Consulta(string serie, string tipo, string codigo, string estado)
        {
            // Empty strings leave a filter out, so a test can query by type and state alone or by
            // name and code alone.
            return mCat.ConsultarSeries(true, mAT.ClientCertSN, mAT.AtCertSN, Nif, "1", "testes1", serie, "", "", tipo, codigo, "", "", estado);
        }

        private CAtReturn_Sr Finaliza(string serie, string codigo)
        {
            // Always finalizes as type FT with "25" as the last document issued, which the
            // finalized series then reports back.
            return mCat.FinalizarSerie(true, mAT.ClientCertSN, mAT.AtCertSN, Nif, "1", "testes1", serie, "FT", codigo, "25", "Fim do ano");
        }

        private CAtReturn_Sr RegistaAutoFT(string serie, string nif, string pais, string tipoAcordo)
        {
            // An empty country sends an empty foreign name too; when a country is given,
            // "Estrangeiro" goes beside it.
            return mCat.RegistarSerieAutoFT(true, mAT.ClientCertSN, mAT.AtCertSN, Nif, "1", "testes1", serie, "FT", nif, pais, pais == "" ? "" : "Estrangeiro", tipoAcordo, 1, "2026-01-01", 1234);
        }

        private static string Codigo(CAtReturn_Sr ret)
        {
            // Takes the validation code of the first returned series, and a register call returns
            // exactly one.
            return ret.InfoSerieGetInfo(0).CodValidacaoSerie;
        }

        [Fact]
        public void RegistarSerie_DevolveASerieComOCodigoDeValidacao()
        {
            CAtReturn_Sr ret = Regista("REG1", "FT");

            Assert.Equal(2001, ret.Code);
            Assert.Equal(1, ret.InfoSeriesGetCount);
            CATReturn_InfoSeries s = ret.InfoSerieGetInfo(0);
            Assert.Matches("^[A-Z]{8}$", s.CodValidacaoSerie);
            // FT falls in class SI, and with neither flag set the series type is N.
            Assert.Equal("SI", s.ClasseDoc);
            Assert.Equal("N", s.TipoSerie);
            Assert.Equal("A", s.Estado);
            // The date string "2026-01-01" comes back parsed as a DateTime.
            Assert.Equal(new DateTime(2026, 1, 1), s.DataInicioPrevUtiliz);
            // The request is authenticated with a UsernameToken inside the sent envelope.
            Assert.Contains("UsernameToken", ret.EnvelopeSent);
            Assert.Contains("registarSerieResp", ret.EnvelopeReceived);
        }

        [Fact]
        public void ConsultarSeries_FiltraAsSeriesGuardadas()
        {
            string codigo = Codigo(Regista("CONS1", "FT"));
            // Two series of different types give the filters something to tell apart, and GT falls
            // in class MG.
            Regista("CONS2", "GT");

            CAtReturn_Sr porTipo = Consulta("", "GT", "", "A");
            CAtReturn_Sr porCodigo = Consulta("CONS1", "", codigo, "");

            Assert.Equal(2004, porTipo.Code);
            Assert.Contains(porTipo.InfoSeries, s => s.Serie == "CONS2" && s.ClasseDoc == "MG");
            Assert.DoesNotContain(porTipo.InfoSeries, s => s.Serie == "CONS1");
            Assert.Equal(1, porCodigo.InfoSeriesGetCount);
            Assert.Equal("CONS1", porCodigo.InfoSerieGetInfo(0).Serie);
        }

        [Fact]
        public void FinalizarSerie_FicaFinalizadaComOUltimoDocumento()
        {
            string codigo = Codigo(Regista("FIN1", "FT"));

            CAtReturn_Sr ret = Finaliza("FIN1", codigo);

            Assert.Equal(2002, ret.Code);
            Assert.Equal("F", ret.InfoSerieGetInfo(0).Estado);
            Assert.Equal("25", ret.InfoSerieGetInfo(0).SeqUltimoDocEmitido);
            // A finalized series cannot be finalized again, so the second call gets 4003, and a
            // query by state F then finds it.
            Assert.Equal(4003, Finaliza("FIN1", codigo).Code);
            Assert.Equal(1, Consulta("FIN1", "FT", "", "F").InfoSeriesGetCount);
        }

        [Fact]
        public void AnularSerie_ExigeADeclaracaoDeNaoEmissao()
        {
            string codigo = Codigo(Regista("ANU1", "FT"));

            // Without the declaration of non-issue (last argument false) the service refuses with
            // 4004. With the declaration, the series moves to state N with reason ER.
            CAtReturn_Sr semDeclaracao = mCat.AnularSerie(true, mAT.ClientCertSN, mAT.AtCertSN, Nif, "1", "testes1", "ANU1", "FT", codigo, "ER", false);
            CAtReturn_Sr ret = mCat.AnularSerie(true, mAT.ClientCertSN, mAT.AtCertSN, Nif, "1", "testes1", "ANU1", "FT", codigo, "ER", true);

            Assert.Equal(4004, semDeclaracao.Code);
            Assert.Equal(2003, ret.Code);
            Assert.Equal("N", ret.InfoSerieGetInfo(0).Estado);
            Assert.Equal("ER", ret.InfoSerieGetInfo(0).MotivoEstado);
        }

        [Fact]
        public void RegistarSerie_DuasVezes_DevolveOErroDaAT()
        {
            Regista("DUP1", "FT");

            CAtReturn_Sr ret = Regista("DUP1", "FT");

            Assert.Equal(4001, ret.Code);
            // A refused registration returns no series at all.
            Assert.Equal(0, ret.InfoSeriesGetCount);
        }

        [Fact]
        public void FinalizarSerie_CodigoQueNaoCorresponde_DevolveOErroDaAT()
        {
            Regista("COD1", "FT");

            // ZZZZZZZZ has the shape of a validation code but is not the one COD1 got, so the
            // service refuses with 4002.
            CAtReturn_Sr ret = Finaliza("COD1", "ZZZZZZZZ");

            Assert.Equal(4002, ret.Code);
            Assert.Contains("código de validação", ret.Description);
        }

        /// <summary>
        /// Formation wins when both flags are set, so the true,true row still gives F.
        /// </summary>
        [Theory]
        [InlineData(true, false, "F")]
        [InlineData(false, true, "R")]
        [InlineData(true, true, "F")]
        public void RegistarSerie_TipoDeSerieDasMarcas(bool formacao, bool recuperacao, string tipoSerie)
        {
            // The flags are part of the name: "TS" + "F" + True + False gives "TSFTrueFalse", so
            // each row registers a new series.
            CAtReturn_Sr ret = Regista("TS" + tipoSerie + formacao + recuperacao, "FT", formacao, recuperacao);

            Assert.Equal(tipoSerie, ret.InfoSerieGetInfo(0).TipoSerie);
        }

        [Theory]
        [InlineData("RC", "PY")]
        [InlineData("or", "WD")]
        public void RegistarSerie_ClasseDoTipoDeDocumento(string tipo, string classe)
        {
            // The type is matched regardless of case: "or" gets class WD and comes back as "OR".
            CAtReturn_Sr ret = Regista("CL" + tipo, tipo);

            Assert.Equal(classe, ret.InfoSerieGetInfo(0).ClasseDoc);
            Assert.Equal(tipo.ToUpperInvariant(), ret.InfoSerieGetInfo(0).TipoDoc);
        }

        [Fact]
        public void RegistarSerie_TipoDesconhecido_NaoEnviaEDevolveErro()
        {
            // An unknown type is caught before any call, so EnvelopeSent stays empty.
            CAtReturn_Sr ret = Regista("DESC1", "XX");

            Assert.Equal(-1, ret.Code);
            Assert.Contains("Tipo de documento desconhecido", ret.Description);
            Assert.Equal("", ret.EnvelopeSent);
        }

        [Fact]
        public void RegistarSerie_PasswordErrada_FaultNoCodigoDoRetorno()
        {
            // The fault comes back in the return value, with -1 as its code, rather than as an
            // exception.
            CAtReturn_Sr ret = Regista("PWD1", "FT", password: "errada");

            Assert.Equal(-1, ret.Code);
            Assert.Contains("Autentica", ret.Description);
            Assert.Contains("Fault", ret.EnvelopeReceived);
        }

        [Fact]
        public void RegistarSerieAutoFT_GuardaOAcordo()
        {
            // AutoFT series keep the agreement type, partner number and country given at
            // registration.
            CAtReturn_Sr ret = RegistaAutoFT("AFT1", "B12345678", "ES", "FE");

            Assert.Equal(2001, ret.Code);
            CATReturn_InfoSeries s = ret.InfoSerieGetInfo(0);
            Assert.Matches("^[A-Z]{8}$", s.CodValidacaoSerie);
            Assert.Equal("FE", s.AcordoRegistadoCom);
            Assert.Equal("B12345678", s.NifAssociadoAoAcordo);
            Assert.Equal("ES", s.PaisEstrangeiro);
            // This call gets 4005, yet it differs from the successful FN registrations only in the
            // partner number and the series name.
            Assert.Equal(4005, RegistaAutoFT("AFT2", "501111111", "", "FN").Code);
        }

        [Fact]
        public void ConsultarSeriesAutoFT_FiltraPeloEstado()
        {
            RegistaAutoFT("AFC1", "999999990", "", "FN");
            string codigo = Codigo(RegistaAutoFT("AFC2", "999999990", "", "FN"));
            // AFC2 is finalized with 3 as its last document, so the query by state F can tell it
            // apart from AFC1, which stays active.
            mCat.FinalizarSerieAutoFT(true, mAT.ClientCertSN, mAT.AtCertSN, Nif, "1", "testes1", "AFC2", "FT", codigo, "3", "", "999999990", "FN");

            CAtReturn_Sr ret = mCat.ConsultarSeriesAutoFT(true, mAT.ClientCertSN, mAT.AtCertSN, Nif, "1", "testes1", "", "FT", "", "", "", "F", "999999990", "FN");

            Assert.Equal(2004, ret.Code);
            Assert.Contains(ret.InfoSeries, s => s.Serie == "AFC2" && s.SeqUltimoDocEmitido == "3");
            Assert.DoesNotContain(ret.InfoSeries, s => s.Serie == "AFC1");
        }

        [Fact]
        public void FinalizarSerieAutoFT_FicaFinalizada()
        {
            string codigo = Codigo(RegistaAutoFT("AFF1", "999999990", "", "FN"));

            CAtReturn_Sr ret = mCat.FinalizarSerieAutoFT(true, mAT.ClientCertSN, mAT.AtCertSN, Nif, "1", "testes1", "AFF1", "FT", codigo, "7", "Fim", "999999990", "FN");

            Assert.Equal(2002, ret.Code);
            Assert.Equal("F", ret.InfoSerieGetInfo(0).Estado);
            Assert.Equal("FN", ret.InfoSerieGetInfo(0).AcordoRegistadoCom);
        }

        [Fact]
        public void AnularSerieAutoFT_SoComOAcordoDaSerie()
        {
            string codigo = Codigo(RegistaAutoFT("AFA1", "999999990", "", "FN"));

            // A partner number other than the one the series was registered with is refused with
            // 4002.
            CAtReturn_Sr outroAcordo = mCat.AnularSerieAutoFT(true, mAT.ClientCertSN, mAT.AtCertSN, Nif, "1", "testes1", "AFA1", "FT", codigo, "ER", true, "508000000", "FN");
            CAtReturn_Sr ret = mCat.AnularSerieAutoFT(true, mAT.ClientCertSN, mAT.AtCertSN, Nif, "1", "testes1", "AFA1", "FT", codigo, "ER", true, "999999990", "FN");

            Assert.Equal(4002, outroAcordo.Code);
            Assert.Equal(2003, ret.Code);
            Assert.Equal("N", ret.InfoSerieGetInfo(0).Estado);
        }

        [Fact]
        public void ConsultarAcordosAutoFT_PorTipoEPeriodo()
        {
            // Queries agreements by period and type FN. One is expected, and its end of
            // authorization comes back as DateTime.MinValue, while the 2024 query below returns a
            // real date.
            CAtReturn_Sr ret = mCat.ConsultarAcordosAutoFT(true, mAT.ClientCertSN, mAT.AtCertSN, Nif, "1", "testes1", "2024-06-01", "2024-12-31", "", "FN");

            Assert.Equal(2004, ret.Code);
            Assert.Equal(1, ret.InfoAcordosGetCount);
            Assert.Equal("999999990", ret.InfoAcordosGetInfo(0).NifAssociadoAoAcordo);
            Assert.Equal(DateTime.MinValue, ret.InfoAcordosGetInfo(0).PeriodoAutorizacaoAte);
        }

        [Fact]
        public void ConsultarAcordosAutoFT_2024_PorEstadoEPais()
        {
            // The 2024 query filters by state A and country ES. The one agreement found is FE with
            // B12345678, the same pair RegistarSerieAutoFT_GuardaOAcordo registers a series under.
            CAtReturn_Sr ret = mCat.ConsultarAcordosAutoFT_2024(true, mAT.ClientCertSN, mAT.AtCertSN, Nif, "1", "testes1", "A", "", "", "", "", "ES");

            Assert.Equal(1, ret.InfoAcordosGetCount);
            CATReturn_InfoAcordos a = ret.InfoAcordosGetInfo(0);
            Assert.Equal("B12345678", a.NifAssociadoAoAcordo);
            Assert.Equal("FE", a.AcordoRegistadoCom);
            Assert.Equal(new DateTime(2027, 12, 31), a.PeriodoAutorizacaoAte);
        }
    }
}
