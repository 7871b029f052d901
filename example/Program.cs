// Exemplo: submete uma comunicação tax-free com duas faturas, consulta-a e pesquisa-a, e mostra o que vem de volta.
//   mono example/bin/Debug/net48/TaxFreeExemplo.exe [serials.env]
// (com http_proxy apontado ao stand-in da AT; serials.env tem AT_CERT_SN e CLIENT_CERT_SN, de make-certs.sh)
using System;
using System.IO;
using System.Linq;
using CysaDex;

/// <summary>
/// Exercises one submission, query and search cycle with two invoices and prints what each call
/// returns. The exit code tells whether the whole cycle worked.
/// </summary>
static class Program
{
    const string Nif = "599999993", SubUser = "1", Password = "testes1";

    static int Main(string[] args)
    {
        // Only lines with exactly one '=' are kept, and only the value is trimmed. A duplicate key
        // makes ToDictionary throw, and a missing AT_CERT_SN or CLIENT_CERT_SN key makes the
        // indexers below throw.
        var serials = File.ReadAllLines(args.Length > 0 ? args[0] : "stubs/ATWebServices/data/serials.env")
            .Select(l => l.Split('=')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1].Trim());
        var tf = new cTaxFree();
        tf.ATCertSN = serials["AT_CERT_SN"];
        tf.JalridorCertSN = serials["CLIENT_CERT_SN"];

        // The time stamp n is the same for every identifier built from it, so each run sends a new
        // ATCud, invoice number, reference and document number.
        string hoje = DateTime.Today.ToString("yyyy-MM-dd"), n = DateTime.Now.ToString("HHmmss");
        // The first invoice is identified by ATCud and the second by Numero with HashTerm, so both
        // ways of naming an invoice are exercised.
        var f1 = new TaxFreeFactura { ATCud = "EXMP" + n + "-1", SAFT_TipoDoc = "FT", Data = hoje, Doc_Total = 127.9,
            Iva1_Taxa = 23, Iva1_Val = 23, Montante_Restituir = 15 };
        f1.AddLinhaToFactura("ELE", "Auscultadores", 1, 100, "SN-0001");
        var f2 = new TaxFreeFactura { Numero = "FT EX/" + n, HashTerm = "Xk3pQ9sLm2Vb7Rt1Yh5Nc8Jw4Fa6Dz0Eg", SAFT_TipoDoc = "FT",
            Data = hoje, Doc_Total = 66.3, Iva1_Taxa = 23, Iva1_Val = 11.5, Iva2_Taxa = 6, Iva2_Val = 0.9, Montante_Restituir = 8 };
        f2.AddLinhaToFactura("TXT", "Casaco", 1, 50, "");
        f2.AddLinhaToFactura("LIV", "Livro", 1, 15, "");
        // Invoices must be appended before TaxFreeSubmission, which sends whatever tf holds at
        // that point.
        tf.FacturasComunicar_AppendFactura(f1);
        tf.FacturasComunicar_AppendFactura(f2);

        TaxFreeReturn sub = tf.TaxFreeSubmission(true, Nif, SubUser, Password, "EX-" + n, "Loja Exemplo", "", "Jane Doe",
            taxFreeTipoDocumento.tfTipoDoc_PASSAPORTE, "X" + n, "US", "US", "", "1985-03-02", 0, 35.4, "");
        Console.WriteLine("Submissão: {0} {1} ({2})", sub.RetCode, sub.RetDescription, sub.RetOk ? "ok" : "recusada");
        // A rejected submission stops here with exit code 1, because the query and the search need
        // its commission code.
        if (!sub.RetOk) return 1;
        Console.WriteLine("  código {0}, registada em {1:s}", sub.Submit_TaxFreeCommCode, sub.RetDatetime);
        Console.WriteLine("  QR: {0}", sub.Submit_QRCodeContent);

        TaxFreeQueryReturn q = tf.TaxFreeComQuery(true, Nif, SubUser, Password, sub.Submit_TaxFreeCommCode);
        Console.WriteLine("Consulta: {0} {1}", q.RetCode, q.RetDescription);
        Console.WriteLine("  {0} ({1}) vendeu a {2}, {3} {4}", q.Empresa_DesignaComercial, q.Empresa_NIF, q.Cli_Nome, q.Cli_DocId_Tipo, q.Cli_DocId_Numero);
        // Fact_NumFac and Fact_GetFactura read the invoices held in the query result q, not the
        // ones appended to tf.
        for (int i = 0; i < q.Fact_NumFac; i++)
        {
            TaxFreeFactura f = q.Fact_GetFactura(i);
            Console.WriteLine("  fatura {0}{1} de {2}: total {3}, IVA {4}%={5} {6}%={7}, a restituir {8}", f.ATCud, f.Numero, f.Data, f.Doc_Total,
                f.Iva1_Taxa, f.Iva1_Val, f.Iva2_Taxa, f.Iva2_Val, f.Montante_Restituir);
            for (int j = 0; j < f.getLinhasCount(); j++)
            {
                LinhaFactura l = f.getLinhaFactura(j);
                Console.WriteLine("    {0} {1} x{2} {3} [{4}]", l.Pro_Classe, l.Pro_Descricao, l.Pro_Quantidade, l.Pro_ValSujeitoIVA, l.Pro_ListaNumSerie);
            }
        }

        // The search is limited to the submission's code and today's date, with every state and
        // document type allowed.
        TaxFreeReturn s = tf.TaxFreeSearch(true, Nif, SubUser, Password, sub.Submit_TaxFreeCommCode, "", hoje, hoje,
            taxFreeEstadoFact.tfEstado_PESQUISATODOS, "", "", taxFreeTipoDocumento.tfTipoDoc_PESQUISATODOS, "", "");
        Console.WriteLine("Pesquisa: {0} {1} {2} registo(s)", s.RetCode, s.RetDescription, s.Search_ResultCount);
        for (int i = 0; i < s.Search_ResultCount; i++)
        {
            // Search records are read from tf and not from s, so they are only valid until the
            // next search on the same object.
            TaxFreeSearchRecord r = tf.getTaxFreeSearchRecord(i);
            Console.WriteLine("  {0} {1}{2}: {3} em {4:s}, reembolsável {5}", r.TaxFreeCommCode, r.DocFt_ATCud, r.DocFt_Numero, r.DocFt_Estado,
                r.DocFt_DataHoraEstado, r.DocFt_MontanteReembolsavel);
        }
        // Exit code 0 needs both the query's code to equal "2003" and the search to report RetOk.
        // Any other combination returns 1.
        return q.RetCode == "2003" && s.RetOk ? 0 : 1;
    }
}
