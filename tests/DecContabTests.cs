/*
 * Tests cDecContabSubmit.SubmitDeclaracao for Modelo 22, IES, periodic VAT and monthly global VAT
 * declarations against the services exposed by StandInFixture. Each test uses Ficheiro to write a
 * small XML file into its own temporary folder and sends it through Envia. It then checks the
 * result codes, messages, errors and alerts that come back. After a successful submission it looks
 * up the service's stored declaration by SubmitDeclID and compares the bytes received with the
 * file. Token reads the security header of the most recent call only, so it must come right after
 * the Envia it checks. Several tests submit first and reuse the returned id for proof, payment or
 * state queries.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using ATWebServices;
using Xunit;

namespace CysaDex.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel with each other. This matters because
    /// Token reads a single static header and the service stores keep growing across tests, so
    /// counts are compared before and after a call rather than as absolute numbers.
    /// </summary>
    [Collection("AT")]
    public class DecContabTests
    {
        /// <summary>
        /// Accountant NIF. It goes both into the file's &lt;toc&gt; element and into Envia's toc
        /// argument, and Modelo 22 expects the two to agree.
        /// </summary>
        private const string Toc = "123456789";
        /// <summary>
        /// Gives the certificate serial numbers and typed access to each service's stored
        /// declarations and payment fields.
        /// </summary>
        private readonly StandInFixture mAT;

        public DecContabTests(StandInFixture at)
        {
            mAT = at;
        }

        // A declaration of the stand-in's shape for the taxpayer 599999993, in a folder of its own
        private static string Ficheiro(string raiz, string versao, string corpo)
        {
            string dir = Path.Combine(Path.GetTempPath(), "dec" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string f = Path.Combine(dir, raiz + ".xml");
            // The body is joined in raw, so callers pass ready-made XML fragments; the root's
            // versao attribute is independent of the version argument later given to Envia.
            File.WriteAllText(f, "<" + raiz + " versao=\"" + versao + "\"><nif>599999993</nif>" + corpo + "</" + raiz + ">");
            return f;
        }

        /// <summary>
        /// Fixed values sent on every call: the first flag is true, the user is "599999993/1", the
        /// accountant password is "toc12345" only when a toc is given (otherwise empty), the output
        /// folder is the file's folder, and the payment method is "DUC". atSN and clienteSN replace
        /// the fixture's serials to provoke certificate failures. dc lets a test keep one
        /// configured instance across calls.
        /// </summary>
        private cDecContabSubmitResult Envia(decContabTipoDec tipo, decContabTipoOp op, string fich, string versao, string toc = "",
            bool plenos = false, string pwd = "testes1", string id = "", double pagar = 0, double anterior = 0, bool aceita = false,
            string atSN = null, string clienteSN = null, cDecContabSubmit dc = null)
        {
            // A new cDecContabSubmit is made per call unless dc is given, so a setting such as
            // SendTimeOut set in one test does not carry into other calls.
            return (dc ?? new cDecContabSubmit()).SubmitDeclaracao(true, tipo, op, atSN ?? mAT.AtCertSN, clienteSN ?? mAT.ClientCertSN, "599999993/1", pwd,
                toc, toc == "" ? "" : "toc12345", plenos, fich, versao, aceita, id, pagar, anterior, Path.GetDirectoryName(fich), "DUC");
        }

        private static XmlElement Token(string nome)
        {
            // Searches the WS-Security 2002/12 secext namespace of the last request's header. It
            // returns null when the element is absent, which is what the full-powers test needs to
            // show that no Password was sent.
            XmlNodeList l = MainMod.LastAuthHeader.GetElementsByTagName(nome, "http://schemas.xmlsoap.org/ws/2002/12/secext");
            return l.Count == 0 ? null : (XmlElement)l[0];
        }

        [Fact]
        public void Modelo22_ValidaESubmeteComContabilista()
        {
            string errada = Ficheiro("Modelo22", "23", "<toc>" + Toc + "</toc><ano>2099</ano>");
            cDecContabSubmitResult val = Envia(decContabTipoDec.decModelo22, decContabTipoOp.opValida, errada, "23", Toc);
            // Year 2099 makes validation fail with -100 and exactly one error on "ano", without
            // alerts.
            Assert.Equal(-100, val.ResultCode);
            Assert.Equal(1, val.ErrosGetCount());
            Assert.Equal("ano", val.ErrosGetAlert(0).Campo);
            Assert.Equal(0, val.AlertasGetCount());

            string f = Ficheiro("Modelo22", "23", "<toc>" + Toc + "</toc><ano>2023</ano><imposto>1234.56</imposto>");
            cDecContabSubmitResult sub = Envia(decContabTipoDec.decModelo22, decContabTipoOp.opSubmete, f, "23", Toc);
            Assert.Equal(0, sub.ResultCode);
            Assert.Equal("2023", sub.SubmitPeriodo);
            Assert.Equal(1234.56, sub.SubmitDadosPaga_Valor);
            Assert.StartsWith("599999993", sub.SubmitDadosPaga_Ref);
            // With an accountant, the contributor list has the taxpayer first as actor SPA and the
            // accountant second as actor TOC.
            Assert.Equal(2, sub.ContribGetCount());
            Assert.Equal("http://at.pt/actor/SPA", sub.ContribGetContrib(0).Actor);
            Assert.Equal("599999993", sub.ContribGetContrib(0).NIF);
            Assert.Equal("http://at.pt/actor/TOC", sub.ContribGetContrib(1).Actor);
            Assert.Equal(Toc, sub.ContribGetContrib(1).NIF);
            Assert.NotNull(Token("Password"));
            DeclaracaoService.Declaracao d = mAT.Service<Modelo22Service>().Declaracoes[long.Parse(sub.SubmitDeclID)];
            // The service stores what it decoded from the request, so equal bytes show the file
            // went through unchanged.
            Assert.Equal(File.ReadAllBytes(f), d.Ficheiro);
        }

        [Fact]
        public void Modelo22_SemContabilista_SoOContribuinte()
        {
            string f = Ficheiro("Modelo22", "23", "<ano>2023</ano>");
            cDecContabSubmitResult val = Envia(decContabTipoDec.decModelo22, decContabTipoOp.opValida, f, "23");
            Assert.Equal(0, val.ResultCode);
            // Leaving the accountant out still validates with code 0, but raises one alert on
            // "toc".
            Assert.Equal(1, val.AlertasGetCount());
            Assert.Equal("toc", val.AlertasGetAlert(0).Campo);

            cDecContabSubmitResult sub = Envia(decContabTipoDec.decModelo22, decContabTipoOp.opSubmete, f, "23");
            Assert.Equal(0, sub.ResultCode);
            Assert.Equal(1, sub.ContribGetCount());
            // This file has no <imposto>, and the result reports a value of 0 and an empty payment
            // reference.
            Assert.Equal(0, sub.SubmitDadosPaga_Valor);
            Assert.Equal("", sub.SubmitDadosPaga_Ref);
        }

        [Fact]
        public void Modelo22_PlenosPoderes_ContribuinteSoComNome()
        {
            string f = Ficheiro("Modelo22", "23", "<toc>" + Toc + "</toc><ano>2022</ano>");
            // With full powers (plenos true) and an empty password, the header should carry only
            // the Username, yet both contributors are still reported.
            cDecContabSubmitResult sub = Envia(decContabTipoDec.decModelo22, decContabTipoOp.opSubmete, f, "23", Toc, true, "");

            Assert.Equal(0, sub.ResultCode);
            Assert.Equal("599999993/1", Token("Username").InnerText);
            Assert.Null(Token("Password"));
            Assert.Equal(2, sub.ContribGetCount());
        }

        [Fact]
        public void Modelo22_ActoresEVersao()
        {
            string comToc = Ficheiro("Modelo22", "23", "<toc>" + Toc + "</toc><ano>2023</ano>");
            // The accountant must be in both places or in neither: an accountant in the file
            // without the toc argument gives -1, and the argument without a file element gives -2.
            Assert.Equal(-1, Envia(decContabTipoDec.decModelo22, decContabTipoOp.opSubmete, comToc, "23").ResultCode);
            string semToc = Ficheiro("Modelo22", "23", "<ano>2023</ano>");
            Assert.Equal(-2, Envia(decContabTipoDec.decModelo22, decContabTipoOp.opSubmete, semToc, "23", Toc).ResultCode);

            // a versão enviada é "22" + a do ficheiro
            cDecContabSubmitResult r = Envia(decContabTipoDec.decModelo22, decContabTipoOp.opValida, semToc, "24");
            // The message holds "(2224)", which is "22" followed by the version argument "24",
            // while this file's versao attribute says 23.
            Assert.Equal(-4, r.ResultCode);
            Assert.Contains("(2224)", r.ResultMessage);
        }

        [Fact]
        public void SemCertificados_NadaEEnviado()
        {
            string f = Ficheiro("Modelo22", "23", "<ano>2023</ano>");
            int antes = mAT.Service<Modelo22Service>().Declaracoes.Count;

            // An AT certificate serial that is not found gives BaseErrorCode -10000, and an
            // unknown client certificate gives -10001. In the second case the call fails before
            // the IES service even sees that the file is a Modelo 22 one.
            Assert.Equal(-10000, Envia(decContabTipoDec.decModelo22, decContabTipoOp.opSubmete, f, "23", atSN: "0BADC0DE").BaseErrorCode);
            Assert.Equal(-10001, Envia(decContabTipoDec.decIES, decContabTipoOp.opSubmete, f, "23", clienteSN: "0BADC0DE").BaseErrorCode);
            // The unchanged count shows that neither failure reached the service.
            Assert.Equal(antes, mAT.Service<Modelo22Service>().Declaracoes.Count);
        }

        [Fact]
        public void FalhaSoap_Menos10002()
        {
            string f = Ficheiro("Modelo22", "23", "<ano>2023</ano>");
            cDecContabSubmitResult r = Envia(decContabTipoDec.decModelo22, decContabTipoOp.opSubmete, f, "23", pwd: "errada");

            // A wrong password is reported as -10002 both in BaseErrorCode and in ResultCode.
            Assert.Equal(-10002, r.BaseErrorCode);
            Assert.Equal(-10002, r.ResultCode);
            Assert.Contains("Autentica", r.BaseErrorDesc);
        }

        [Fact]
        public void SendTimeOut_ServidorQueNaoResponde_AcabaComErroDeRede()
        {
            // Port 0 lets the operating system pick a free port, which is read back from
            // LocalEndpoint below.
            TcpListener mudo = new TcpListener(IPAddress.Loopback, 0);
            mudo.Start();
            // The accept is started and never awaited, and nothing is ever written back, so a
            // client sent here waits until its own timeout fires.
            mudo.AcceptTcpClientAsync();
            IWebProxy antes = WebRequest.DefaultWebProxy;
            try
            {
                // Requests are sent through the default proxy, which points at the silent
                // listener; the finally block restores the previous proxy so later tests in the
                // collection are not routed here.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)mudo.LocalEndpoint).Port);
                cDecContabSubmit dc = new cDecContabSubmit();
                dc.SendTimeOut = 2;
                Assert.Equal(2, dc.SendTimeOut);
                Stopwatch relogio = Stopwatch.StartNew();
                cDecContabSubmitResult r = Envia(decContabTipoDec.decIES, decContabTipoOp.opValida, Ficheiro("IES", "2023", ""), "2023", dc: dc);

                // The 30-second bound shows that the two-unit SendTimeOut, and not some longer
                // default, ended the call.
                Assert.True(relogio.Elapsed < TimeSpan.FromSeconds(30), relogio.Elapsed.ToString());
                Assert.Equal(-10003, r.ResultCode);
                Assert.Contains("timed out", r.ResultMessage);
                // o Modelo 22 e a consulta da declaração mensal global também dão o erro de rede
                Assert.Equal(-10003, Envia(decContabTipoDec.decModelo22, decContabTipoOp.opValida, Ficheiro("Modelo22", "23", ""), "23", dc: dc).BaseErrorCode);
                // The same dc is reused so that its timeout also applies to the Modelo 22 and
                // global VAT state calls.
                Assert.Equal(-10003, Envia(decContabTipoDec.decGlobalIva, decContabTipoOp.opComprovativoEstado, Ficheiro("DMGIVA", "1", ""), "1", id: "1", dc: dc).BaseErrorCode);
            }
            finally
            {
                WebRequest.DefaultWebProxy = antes;
                mudo.Stop();
            }
        }

        [Fact]
        public void IES_MensagemVemDoCodigo()
        {
            string errada = Ficheiro("IES", "2023", "<ano>1999</ano><imposto>x</imposto>");
            cDecContabSubmitResult val = Envia(decContabTipoDec.decIES, decContabTipoOp.opValida, errada, "2023");
            // For IES the message comes from the code: -100 always carries the fixed fill-in error
            // text, here with two errors of which the second is E10.
            Assert.Equal(-100, val.ResultCode);
            Assert.Equal("A declaração submetida apresenta erros de preenchimento", val.ResultMessage);
            Assert.Equal(2, val.ErrosGetCount());
            Assert.Equal("E10", val.ErrosGetAlert(1).Codigo);

            string f = Ficheiro("IES", "2023", "<ano>2023</ano><imposto>50.10</imposto>");
            // A version argument of 2022 against the current 2023 is refused with its own message
            // before any submission.
            Assert.Equal("Parâmetro da versão da declaração é diferente da atual", Envia(decContabTipoDec.decIES, decContabTipoOp.opSubmete, f, "2022").ResultMessage);
            cDecContabSubmitResult sub = Envia(decContabTipoDec.decIES, decContabTipoOp.opSubmete, f, "2023");
            Assert.Equal(0, sub.ResultCode);
            Assert.Equal("Declaração submetida com sucesso", sub.ResultMessage);
            Assert.Equal(50.1, sub.SubmitDadosPaga_Valor);
            Assert.Equal(File.ReadAllBytes(f), mAT.Service<IESService>().Declaracoes[long.Parse(sub.SubmitDeclID)].Ficheiro);
        }

        // Entrega a declaração periódica de IVA (1.º trimestre de 2023, 1234,56 EUR) e devolve-lhe o id
        private string SubmeteDPIva(out string f)
        {
            // The period 01T and the amount 1234.56 are what the payment test below builds on.
            f = Ficheiro("DPIVA", "2023", "<ano>2023</ano><periodo>01T</periodo><imposto>1234.56</imposto>");
            // aceita is true because, as the next test shows, this file is refused with -110
            // unless alerts are accepted.
            cDecContabSubmitResult sub = Envia(decContabTipoDec.decIVA, decContabTipoOp.opSubmete, f, "2023", aceita: true);
            Assert.Equal(0, sub.ResultCode);
            // The period comes back as year and period joined by "|".
            Assert.Equal("2023|01T", sub.SubmitPeriodo);
            return sub.SubmitDeclID;
        }

        [Fact]
        public void DPIva_ValidaESubmete_ZipChegaIntacto()
        {
            string f = Ficheiro("DPIVA", "2023", "<ano>2023</ano><periodo>13</periodo>");
            cDecContabSubmitResult val = Envia(decContabTipoDec.decIVA, decContabTipoOp.opValida, f, "2023");
            // Period 13 fails with -100 and an error on "periodo", alongside one alert.
            Assert.Equal(-100, val.ResultCode);
            Assert.Equal("periodo", val.ErrosGetAlert(0).Campo);
            Assert.Equal(1, val.AlertasGetCount());

            string g = Ficheiro("DPIVA", "2023", "<ano>2023</ano><periodo>01T</periodo>");
            cDecContabSubmitResult semAceitar = Envia(decContabTipoDec.decIVA, decContabTipoOp.opSubmete, g, "2023");
            // Without aceita the submission is refused with -110 and no id is given.
            Assert.Equal(-110, semAceitar.ResultCode);
            Assert.Equal("", semAceitar.SubmitDeclID);

            string id = SubmeteDPIva(out f);
            Assert.Equal(File.ReadAllBytes(f), mAT.Service<DPIvaService>().Declaracoes[long.Parse(id)].Ficheiro);
            // ChangeExtension with null drops ".xml", so for a file named DPIVA.xml the zip sent
            // is expected at DPIVA_send.zip in the same folder.
            Assert.True(File.Exists(Path.ChangeExtension(f, null) + "_send.zip"));
        }

        [Fact]
        public void DPIva_Comprovativo_GravaOFicheiro()
        {
            string f;
            string id = SubmeteDPIva(out f);
            cDecContabSubmitResult r = Envia(decContabTipoDec.decIVA, decContabTipoOp.opComprovativoEstado, f, "2023", id: id);

            Assert.Equal(0, r.ResultCode);
            // OutputFileName is relative and is resolved against the file's folder, which Envia
            // passed as the output folder.
            Assert.Contains("declaração periódica de IVA " + id, File.ReadAllText(Path.Combine(Path.GetDirectoryName(f), r.OutputFileName)));

            cDecContabSubmitResult nunca = Envia(decContabTipoDec.decIVA, decContabTipoOp.opComprovativoEstado, f, "2023", id: "999");
            // An id never issued gives -20 and no output file.
            Assert.Equal(-20, nunca.ResultCode);
            Assert.Equal("", nunca.OutputFileName);
        }

        [Fact]
        public void DPIva_Pagamento_EmCentimos()
        {
            string f;
            string id = SubmeteDPIva(out f);
            DPIvaService svc = mAT.Service<DPIvaService>();

            // Paying 1000 alone is refused with -21.
            Assert.Equal(-21, Envia(decContabTipoDec.decIVA, decContabTipoOp.opPaga, f, "2023", id: id, pagar: 1000).ResultCode);

            // This call is accepted: 1000 plus the previous 234.56 equals the declared 1234.56.
            cDecContabSubmitResult r = Envia(decContabTipoDec.decIVA, decContabTipoOp.opPaga, f, "2023", id: id, pagar: 1000, anterior: 234.56);
            Assert.Equal(0, r.ResultCode);
            // The service receives amounts in cents: 1000 becomes 100000 and 234.56 becomes 23456.
            Assert.Equal(100000, svc.PagarMontante);
            Assert.Equal(23456, svc.PagarAnterior);
            Assert.Equal("DUC", svc.PagarMetodo);
            Assert.Equal(1000, r.SubmitDadosPaga_Valor);
            // The deadline for the first quarter of 2023 comes back as 20 May 2023.
            Assert.Equal(new DateTime(2023, 5, 20), r.SubmitDadosPaga_DataLimitePag);
            Assert.Contains(r.SubmitDadosPaga_Ref, File.ReadAllText(Path.Combine(Path.GetDirectoryName(f), r.OutputFileName)));

            r = Envia(decContabTipoDec.decIVA, decContabTipoOp.opPaga, f, "2023", id: id, pagar: 1234.56);
            Assert.Equal(0, r.ResultCode);
            Assert.Equal(123456, svc.PagarMontante);
            // When anterior is left at 0, the service also records 0 for the previous amount.
            Assert.Equal(0, svc.PagarAnterior);
            Assert.Equal(1234.56, r.SubmitDadosPaga_Valor);
        }

        [Fact]
        public void DMGIva_SubmeteEConsultaEstado()
        {
            string f = Ficheiro("DMGIVA", "1", "<ano>2023</ano><mes>4</mes><imposto>99.99</imposto>");
            cDecContabSubmitResult sub = Envia(decContabTipoDec.decGlobalIva, decContabTipoOp.opSubmete, f, "1");
            Assert.Equal(0, sub.ResultCode);
            // The global VAT service reports "Recebida" at submission, and the period comes back
            // as year/month without padding.
            Assert.Equal("Recebida", sub.SubmitEstado);
            Assert.Equal("2023/4", sub.SubmitPeriodo);
            Assert.Equal(99.99, sub.SubmitDadosPaga_Valor);
            // For April 2023 the deadline is 20 June 2023.
            Assert.Equal(new DateTime(2023, 6, 20), sub.SubmitDadosPaga_DataLimitePag);
            Assert.Equal("599999993", sub.ContribGetContrib(0).NIF);
            Assert.Equal(File.ReadAllBytes(f), mAT.Service<DMGIvaService>().Declaracoes[long.Parse(sub.SubmitDeclID)].Ficheiro);

            cDecContabSubmitResult est = Envia(decContabTipoDec.decGlobalIva, decContabTipoOp.opComprovativoEstado, f, "1", id: sub.SubmitDeclID);
            Assert.Equal(0, est.ResultCode);
            Assert.Equal("Certa", est.SubmitEstado);
            Assert.Equal(1, est.ContribGetCount());

            // Sending the same file again succeeds, and the first declaration's state then reads
            // "Substituída".
            Assert.Equal(0, Envia(decContabTipoDec.decGlobalIva, decContabTipoOp.opSubmete, f, "1").ResultCode);
            Assert.Equal("Substituída", Envia(decContabTipoDec.decGlobalIva, decContabTipoOp.opComprovativoEstado, f, "1", id: sub.SubmitDeclID).SubmitEstado);
            cDecContabSubmitResult nunca = Envia(decContabTipoDec.decGlobalIva, decContabTipoOp.opComprovativoEstado, f, "1", id: "999");
            Assert.Equal(-20, nunca.ResultCode);
            // -20 sits only in ResultCode, with BaseErrorCode 0, so it is a service answer and not
            // a transport failure.
            Assert.Equal(0, nunca.BaseErrorCode);
            // A version of "2" that differs from the file's "1" is refused with -4 at submission.
            Assert.Equal(-4, Envia(decContabTipoDec.decGlobalIva, decContabTipoOp.opSubmete, f, "2").ResultCode);
        }
    }
}
