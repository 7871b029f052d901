/*
 * Builds and sends invoice, 2022-format document and transport-document communications to the AT
 * services, as the other part of CAT_Sr. Lines are first gathered in three instance lists:
 * addResumoIva feeds RegisterInvoice_new, ResIVA_2022_Add feeds RegisterDoc_2022, and
 * DocTransp_AppendLine feeds RegistaDocTransp2023. Only Reset empties these lists, so lines carry
 * over to the next send unless it is called in between. Every send builds its request and prepares
 * the proxy inside a try block, so a bad parameter, a missing certificate or a service fault ends
 * as code -1 with the fault's message and any captured envelopes. The fatcorews calls share
 * enviarFatCore and fill their common parts through pedidoDoc, cabecalhoDoc and estadoDoc.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using CysaDex.srDocTransp;
using CysaDex.srFatCore;

namespace CysaDex
{
    /// <summary>
    /// Parte de CAT_Sr das faturas, dos documentos 2022 (fatcorews) e dos documentos de transporte: as linhas juntam-se
    /// antes da chamada e Reset limpa-as.
    /// </summary>
    public partial class CAT_Sr : ICAT_Sr
    {
        // Resumo de IVA de RegisterInvoice
        private List<cResumoIva_Sr> mResumoIva = new List<cResumoIva_Sr>();

        // Linhas de IVA dos documentos 2022
        private List<DocsResumoIva> mResIva2022 = new List<DocsResumoIva>();

        // Linhas de mercadoria do documento de transporte
        private List<Line> mLinhasTransp = new List<Line>();

        // Limpa as linhas de IVA e de mercadoria, entre documentos.
        public void Reset()
        {
            // Call this between documents. Otherwise the next RegisterInvoice_new,
            // RegisterDoc_2022 or RegistaDocTransp2023 also sends the previous document's lines.
            mResumoIva.Clear();
            mResIva2022.Clear();
            mLinhasTransp.Clear();
        }

        /// <summary>
        /// Junta uma linha ao resumo de IVA de RegisterInvoice. Linhas com o mesmo imposto, região, taxa e motivo de
        /// isenção somam-se numa só, e as suas referências de encomenda juntam-se. OrderReferences: referências
        /// separadas por ';', cada uma "número|data" (data ano-mês-dia; sem ela vai a data do documento).
        /// </summary>
        public void addResumoIva(double Incidencia, double ValorIva, string TaxType, string TaxCountryRegion, double TaxPercentage, string TaxExemptionReason, string OrderReferences)
        {
            // The keys are trimmed before matching, so values that differ only by surrounding
            // spaces, or by null versus empty, merge into one line.
            TaxType = texto(TaxType);
            TaxCountryRegion = texto(TaxCountryRegion);
            TaxExemptionReason = texto(TaxExemptionReason);
            // The percentage is compared after the same decimal conversion used when storing it.
            // For example, calls with 23 and 23.0 find the same line.
            cResumoIva_Sr linha = mResumoIva.Find(r => r.TaxType == TaxType && r.TaxCountryRegion == TaxCountryRegion
                && r.TaxPercentage == Convert.ToDecimal(TaxPercentage) && r.TaxExemptionReason == TaxExemptionReason);
            if (linha == null)
            {
                linha = new cResumoIva_Sr();
                linha.TaxType = TaxType;
                linha.TaxCountryRegion = TaxCountryRegion;
                linha.TaxPercentage = Convert.ToDecimal(TaxPercentage);
                linha.TaxExemptionReason = TaxExemptionReason;
                mResumoIva.Add(linha);
            }
            // Amounts accumulate as decimal without rounding. For example, two calls at the same
            // rate with 100 and 50 leave 150 on one line, and RegisterInvoice_new rounds the
            // result only when sending.
            linha.Incidencia += Convert.ToDecimal(Incidencia);
            linha.ValorIva += Convert.ToDecimal(ValorIva);
            // A reference is appended only if the exact trimmed text is not already on the line.
            // For example, a line holding "E1" that receives "E1;E2" ends with "E1;E2".
            foreach (string r in separar(OrderReferences))
            {
                if (Array.IndexOf(separar(linha.OrderReferences), r) < 0)
                {
                    linha.OrderReferences = linha.OrderReferences.Length == 0 ? r : linha.OrderReferences + ";" + r;
                }
            }
        }

        // Número da fatura formado por TipoMov, o ano de DataDoc e NumDoc ("FT 2024/15").
        public CAtReturn_Sr RegisterInvoice(bool Testes, string ClientCertSN, string ATCertSN, string UtilizadorApp, string PasswordServico, string InvoiceStatus, string TipoDocSaft, string TipoMov, string NumDoc, string DataDoc, string NifEmitente, string NifConsumidor, double TotalDoc, string PaisConsumidor, string CAE)
        {
            // The year is the first four characters of DataDoc, or the whole trimmed value when it
            // has four or fewer. An empty date therefore gives a number such as "FT /15".
            string ano = texto(DataDoc);
            ano = ano.Length > 4 ? ano.Substring(0, 4) : ano;
            return RegisterInvoice_new(Testes, ClientCertSN, ATCertSN, UtilizadorApp, PasswordServico, InvoiceStatus, TipoDocSaft,
                string.Format("{0} {1}/{2}", texto(TipoMov), ano, texto(NumDoc)),
                DataDoc, NifEmitente, NifConsumidor, TotalDoc, PaisConsumidor, CAE);
        }

        /// <summary>
        /// Comunica a fatura com o resumo de addResumoIva (a débito nas notas de crédito) e o CAE. Os totais sem imposto
        /// e de imposto são a soma das linhas.
        /// </summary>
        public CAtReturn_Sr RegisterInvoice_new(bool Testes, string ClientCertSN, string ATCertSN, string UtilizadorApp, string PasswordServico, string InvoiceStatus, string TipoDocSaft, string NumDocAT, string DataDoc, string NifEmitente, string NifConsumidor, double TotalDoc, string PaisConsumidor, string CAE)
        {
            CAtReturn_Sr ret = new CAtReturn_Sr();
            ChangeSoapHeader header = null;
            try
            {
                srFaturas.RegisterInvoiceType request = new srFaturas.RegisterInvoiceType();
                request.TaxRegistrationNumber = texto(NifEmitente);
                request.InvoiceNo = texto(NumDocAT);
                request.InvoiceDate = data(DataDoc);
                // Enum.Parse throws for any upper-cased text that is not a srFaturas.InvoiceType
                // name. The catch turns this into code -1 before any service call is made.
                request.InvoiceType = (srFaturas.InvoiceType)Enum.Parse(typeof(srFaturas.InvoiceType), maiusculas(TipoDocSaft));
                // Only "A", in either case, marks the invoice as annulled. Every other value,
                // including empty, sends N.
                request.InvoiceStatus = maiusculas(InvoiceStatus) == "A" ? srFaturas.InvoiceStatus.A : srFaturas.InvoiceStatus.N;
                request.InvoiceStatusSpecified = true;
                request.EACCode = opcional(CAE);
                // Only PT sends the consumer NIF as a plain string. Any other country, including
                // an empty one, sends an international tax id carrying that country text.
                if (maiusculas(PaisConsumidor) == "PT")
                {
                    request.Item = texto(NifConsumidor);
                }
                else
                {
                    srFaturas.InternationalCustomerTaxID estrangeiro = new srFaturas.InternationalCustomerTaxID();
                    estrangeiro.TaxIDNumber = texto(NifConsumidor);
                    estrangeiro.TaxIDCountry = maiusculas(PaisConsumidor);
                    request.Item = estrangeiro;
                }
                request.DocumentTotals = new srFaturas.RegisterInvoiceTypeDocumentTotals();
                List<srFaturas.RegisterInvoiceTypeLine> linhas = new List<srFaturas.RegisterInvoiceTypeLine>();
                foreach (cResumoIva_Sr iva in mResumoIva)
                {
                    srFaturas.RegisterInvoiceTypeLine l = new srFaturas.RegisterInvoiceTypeLine();
                    List<srFaturas.OrderReference> refs = new List<srFaturas.OrderReference>();
                    // Each "number|date" reference becomes an OrderReference. For example, "E7"
                    // takes the invoice date, while "E7|" followed by a date takes that date as
                    // parsed by data.
                    foreach (string r in separar(iva.OrderReferences))
                    {
                        srFaturas.OrderReference o = new srFaturas.OrderReference();
                        string[] partes = r.Split('|');
                        o.OriginatingON = partes[0].Trim();
                        o.OrderDate = partes.Length > 1 ? data(partes[1]) : request.InvoiceDate;
                        refs.Add(o);
                    }
                    l.OrderReferences = refs.Count > 0 ? refs.ToArray() : null;
                    // The base is rounded to two places, and the same rounded value is added to
                    // NetTotal below, so NetTotal equals the sum of the sent lines.
                    l.Item = Math.Round(iva.Incidencia, 2);
                    // Credit notes (NC) carry the base as DebitAmount, and every other invoice
                    // type carries it as CreditAmount.
                    l.ItemElementName = request.InvoiceType == srFaturas.InvoiceType.NC ? srFaturas.ItemChoiceType.DebitAmount : srFaturas.ItemChoiceType.CreditAmount;
                    l.Tax = new srFaturas.Tax();
                    l.Tax.TaxType = iva.TaxType;
                    l.Tax.TaxCountryRegion = iva.TaxCountryRegion;
                    l.Tax.TaxPercentage = iva.TaxPercentage;
                    l.TaxExemptionReason = opcional(iva.TaxExemptionReason);
                    linhas.Add(l);
                    request.DocumentTotals.NetTotal += l.Item;
                    // Each line's VAT is rounded on its own before summing. For example, 0.004 on
                    // two lines adds up to 0, not 0.01.
                    request.DocumentTotals.TaxPayable += Math.Round(iva.ValorIva, 2);
                }
                request.Line = linhas.ToArray();
                // GrossTotal is the caller's total rounded by valor. It is not compared with
                // NetTotal plus TaxPayable.
                request.DocumentTotals.GrossTotal = valor(TotalDoc);

                srFaturas.faturasWse ws = new srFaturas.faturasWse();
                // The port is 700 in test mode and 400 in production. The proxy is prepared only
                // after the request is built, so a parsing failure above leaves header null and
                // the return carries no envelopes.
                header = prepararWs(ws, string.Format("https://servicos.portaldasfinancas.gov.pt:{0}/fews/faturas", Testes ? 700 : 400), ClientCertSN, ATCertSN, utilizador(NifEmitente, UtilizadorApp), PasswordServico);
                srFaturas.RegisterInvoiceResponseType resp = ws.RegisterInvoice(request);
                ret.Code = resp.ReturnCode;
                ret.Description = resp.ReturnMessage ?? "";
            }
            catch (Exception ex)
            {
                erroParaRetorno(ret, ex);
            }
            envelopes(ret, header);
            return ret;
        }

        /// <summary>
        /// Junta uma linha de IVA ao documento 2022 e devolve a sua posição (a partir de 0). Uma linha com o mesmo
        /// imposto, região, código, taxa, motivo de isenção, débito/crédito e data do imposto soma-se à que já existe
        /// (que fica com AdicionadoNaBase) e a posição devolvida é a dela. As referências a encomendas e faturas
        /// juntam-se à linha devolvida por ResIVA_2022_GetResIva.
        /// </summary>
        public int ResIVA_2022_Add(string iIvaTabela, double iIncidencia, double iValorIva, string iTaxType, string iTaxCountryRegion, string iTaxCode, double iTaxPercentage, string iTaxExemptionReason, string iDebitCreditIndicator, string iTaxPointDate, double iRecibo_DescontoPP)
        {
            DocsResumoIva nova = new DocsResumoIva();
            // Every key is trimmed, and the debit/credit indicator is upper-cased, before the
            // lookup, so "c" and "C" merge into the same line.
            nova.IvaTabela = texto(iIvaTabela);
            nova.TaxType = texto(iTaxType);
            nova.TaxCountryRegion = texto(iTaxCountryRegion);
            nova.TaxCode = texto(iTaxCode);
            nova.TaxPercentage = iTaxPercentage;
            nova.TaxExemptionReason = texto(iTaxExemptionReason);
            nova.DebitCreditIndicator = maiusculas(iDebitCreditIndicator);
            nova.TaxPointDate = texto(iTaxPointDate);
            // IvaTabela is not part of the key, so a merged line keeps the table of the call that
            // created it. The percentage is compared as an exact double.
            int pos = mResIva2022.FindIndex(r => r.TaxType == nova.TaxType && r.TaxCountryRegion == nova.TaxCountryRegion && r.TaxCode == nova.TaxCode
                && r.TaxPercentage == nova.TaxPercentage && r.TaxExemptionReason == nova.TaxExemptionReason
                && r.DebitCreditIndicator == nova.DebitCreditIndicator && r.TaxPointDate == nova.TaxPointDate);
            if (pos < 0)
            {
                mResIva2022.Add(nova);
                // A new line is always appended at the end, so its position is the last index.
                pos = mResIva2022.Count - 1;
            }
            else
            {
                // A line that receives a second matching call gets this flag. The flag stays set
                // even if the line is later removed and recreated elsewhere.
                mResIva2022[pos].AdicionadoNaBase = true;
            }
            DocsResumoIva linha = mResIva2022[pos];
            // The amounts are added in both branches. For example, a call with Incidencia 100
            // followed by a matching call with 20 returns the same position twice, and the line's
            // Incidencia grows by 120 in total.
            linha.Incidencia += iIncidencia;
            linha.ValorImposto += iValorIva;
            linha.Recibo_DescontoPP += iRecibo_DescontoPP;
            // A position can change meaning after ResIVA_2022_Remove, because later lines move
            // down by one.
            return pos;
        }

        // Linha na posição dada; fora das posições existentes, null.
        public DocsResumoIva ResIVA_2022_GetResIva(int posResIva)
        {
            return posResIva >= 0 && posResIva < mResIva2022.Count ? mResIva2022[posResIva] : null;
        }

        // Retira a linha na posição dada (as seguintes recuam uma posição).
        public void ResIVA_2022_Remove(int posRecIva)
        {
            if (posRecIva >= 0 && posRecIva < mResIva2022.Count)
            {
                mResIva2022.RemoveAt(posRecIva);
            }
        }

        public int ResIVA_2022_GetCount()
        {
            return mResIva2022.Count;
        }

        // Comunica o documento com as linhas de ResIVA_2022_Add, os totais dados e a retenção quando não é 0.
        public CAtReturn_Sr RegisterDoc_2022(bool Testes, string ClientCertSN, string ATCertSN, string NumCertSoftAT, string NifEmitente, string UserEmitente, string PwdEmitente, string AppLastSaftVersao, string SAFT_Estabelecimento, string NumDocAT, string ATCUD, string DataDoc, string TipoDocAT, int AutoFact, string NifTerceiro, string PaisTerceiro, string EstadoDoc, string DataEstadoDoc, string HashNotaCert, int IVACaixa, int DocSemPapel, string CAE, string DataSysDoc, double TaxPayable_ValIVA_IS, double NetTotal_ValorLiq, double TotalDoc_GrossTotal, string WithholdingTax_TipoRetencao, double WithholdingTax_Amount)
        {
            // The whole document is built inside the lambda, which enviarFatCore runs inside its
            // try. A bad date or an unknown indicator becomes code -1 without the service being
            // reached.
            return enviarFatCore(Testes, ClientCertSN, ATCertSN, NifEmitente, UserEmitente, PwdEmitente, ws =>
            {
                InvoiceDataType doc = new InvoiceDataType();
                cabecalhoDoc(doc, NumDocAT, ATCUD, DataDoc, TipoDocAT, AutoFact, NifTerceiro, PaisTerceiro);
                doc.DocumentStatus = estadoDoc(EstadoDoc, DataEstadoDoc);
                doc.HashCharacters = texto(HashNotaCert);
                doc.CashVATSchemeIndicator = IVACaixa;
                doc.PaperLessIndicator = DocSemPapel;
                doc.EACCode = opcional(CAE);
                // dataHora throws on a blank or unparsable date, so DataSysDoc is required.
                doc.SystemEntryDate = dataHora(DataSysDoc);
                List<LineSummaryType> linhas = new List<LineSummaryType>();
                foreach (DocsResumoIva iva in mResIva2022)
                {
                    LineSummaryType l = new LineSummaryType();
                    List<OrderReferenceType> encomendas = new List<OrderReferenceType>();
                    // Order and invoice references come from the DocsResumoIva object the caller
                    // reached through ResIVA_2022_GetResIva. Each of their dates goes through data
                    // and must be ten characters or blank; a blank date becomes DateTime.MinValue.
                    for (int i = 0; i < iva.OrderReferences_GetCount(); i++)
                    {
                        OrderReferenceType o = new OrderReferenceType();
                        o.OriginatingON = iva.OrderReferences_Get(i).OriginatingOn;
                        o.OrderDate = data(iva.OrderReferences_Get(i).OriginatingOn_Date);
                        encomendas.Add(o);
                    }
                    l.OrderReferences = encomendas.Count > 0 ? encomendas.ToArray() : null;
                    List<SourceDocumentIDType> faturas = new List<SourceDocumentIDType>();
                    for (int i = 0; i < iva.InvoiceReferences_GetCount(); i++)
                    {
                        SourceDocumentIDType f = new SourceDocumentIDType();
                        f.OriginatingON = iva.InvoiceReferences_Get(i).InvoiceNo;
                        f.InvoiceDate = data(iva.InvoiceReferences_Get(i).InvoiceDate);
                        faturas.Add(f);
                    }
                    l.SourceDocumentID = faturas.Count > 0 ? faturas.ToArray() : null;
                    bool especificada;
                    // A blank TaxPointDate leaves TaxPointDateSpecified false, so the date is left
                    // out of the request.
                    l.TaxPointDate = data(iva.TaxPointDate, out especificada);
                    l.TaxPointDateSpecified = especificada;
                    // An empty indicator is sent as "C". Any other upper-cased value is sent
                    // unchanged.
                    l.DebitCreditIndicator = iva.DebitCreditIndicator.Length == 0 ? "C" : iva.DebitCreditIndicator;
                    // valor rounds each line's base and tax to two places. The document totals are
                    // the caller's own values, rounded the same way, and are not recomputed from
                    // the lines.
                    l.TotalTaxBase = valor(iva.Incidencia);
                    l.Amount = valor(iva.ValorImposto);
                    l.Tax = new Tax();
                    l.Tax.TaxType = iva.TaxType;
                    l.Tax.TaxCountryRegion = iva.TaxCountryRegion;
                    l.Tax.TaxCode = iva.TaxCode;
                    l.Tax.TaxPercentage = Convert.ToDecimal(iva.TaxPercentage);
                    l.TaxExemptionCode = opcional(iva.TaxExemptionReason);
                    linhas.Add(l);
                }
                doc.LineSummary = linhas.ToArray();
                doc.DocumentTotals = new DocumentTotalsType();
                doc.DocumentTotals.TaxPayable = valor(TaxPayable_ValIVA_IS);
                doc.DocumentTotals.NetTotal = valor(NetTotal_ValorLiq);
                doc.DocumentTotals.GrossTotal = valor(TotalDoc_GrossTotal);
                // A retention amount of exactly 0 leaves WithholdingTax out. Any other amount,
                // including a negative one, sends a single entry with the given type.
                if (WithholdingTax_Amount != 0)
                {
                    WithholdingTax retencao = new WithholdingTax();
                    retencao.WithholdingTaxType = texto(WithholdingTax_TipoRetencao);
                    retencao.WithholdingTaxAmount = valor(WithholdingTax_Amount);
                    doc.WithholdingTax = new WithholdingTax[] { retencao };
                }
                // pedidoDoc fills the emitter, establishment, software certificate and SAF-T
                // version. This request then carries the document built above.
                RegisterInvoiceType request = new RegisterInvoiceType();
                pedidoDoc(request, NifEmitente, SAFT_Estabelecimento, NumCertSoftAT, AppLastSaftVersao);
                request.InvoiceData = doc;
                return ws.RegisterInvoice(request);
            });
        }

        // Muda o estado de um documento já comunicado (EstadoDoc: N normal, A anulado, ...).
        public CAtReturn_Sr ChangeDoc_2022(bool Testes, string ClientCertSN, string ATCertSN, string NumCertSoftAT, string NifEmitente, string UserEmitente, string PwdEmitente, string AppLastSaftVersao, string SAFT_Estabelecimento, string NumDocAT, string ATCUD, string DataDoc, string TipoDocAT, int AutoFact, string NifTerceiro, string PaisTerceiro, string EstadoDoc, string DataEstadoDoc, string HashNotaCert, int IVACaixa)
        {
            // Only the document header and the new status are sent. Lines gathered by
            // ResIVA_2022_Add are not part of this request.
            return enviarFatCore(Testes, ClientCertSN, ATCertSN, NifEmitente, UserEmitente, PwdEmitente, ws =>
            {
                ChangeInvoiceStatusType request = new ChangeInvoiceStatusType();
                pedidoDoc(request, NifEmitente, SAFT_Estabelecimento, NumCertSoftAT, AppLastSaftVersao);
                request.InvoiceHeader = new InvoiceHeaderType();
                cabecalhoDoc(request.InvoiceHeader, NumDocAT, ATCUD, DataDoc, TipoDocAT, AutoFact, NifTerceiro, PaisTerceiro);
                request.NewInvoiceStatus = estadoDoc(EstadoDoc, DataEstadoDoc);
                return ws.ChangeInvoiceStatus(request);
            });
        }

        /// <summary>
        /// Anula (elimina) a comunicação de documentos: com Todos_DataIni, todos os do emitente entre essa data e
        /// Todos_DataFim (vazia: o mesmo dia); sem ela, o documento indicado.
        /// </summary>
        public CAtReturn_Sr AnulaComDoc_2022(bool Testes, string ClientCertSN, string ATCertSN, string NumCertSoftAT_NaoUsado, string NifEmitente, string UserEmitente, string PwdEmitente, string AppLastSaftVersao_NaoUsado, string NumDocAT, string ATCUD, string DataDoc, string TipoDocAT, int AutoFact, string NifTerceiro, string PaisTerceiro, string Todos_DataIni, string Todos_DataFim, int IVACaixa_NaoUsado, string MotivoAnulacao)
        {
            return enviarFatCore(Testes, ClientCertSN, ATCertSN, NifEmitente, UserEmitente, PwdEmitente, ws =>
            {
                DeleteInvoiceType request = new DeleteInvoiceType();
                request.TaxRegistrationNumber = texto(NifEmitente);
                request.Reason = texto(MotivoAnulacao);
                // Any non-blank start date selects the date-range form. In that case the
                // individual document fields are not sent.
                if (opcional(Todos_DataIni) != null)
                {
                    request.DateRange = new DateRangeType();
                    request.DateRange.StartDate = data(Todos_DataIni);
                    request.DateRange.EndDate = opcional(Todos_DataFim) == null ? request.DateRange.StartDate : data(Todos_DataFim);
                }
                else
                {
                    // Without a start date, a single header is built by cabecalhoDoc, in the same
                    // way as ChangeDoc_2022 builds it.
                    InvoiceHeaderType doc = new InvoiceHeaderType();
                    cabecalhoDoc(doc, NumDocAT, ATCUD, DataDoc, TipoDocAT, AutoFact, NifTerceiro, PaisTerceiro);
                    request.DocumentsList = new InvoiceHeaderType[] { doc };
                }
                return ws.DeleteInvoice(request);
            });
        }

        // Junta uma linha ao documento de transporte; Referencias: documentos de origem separados por ';'.
        public void DocTransp_AppendLine(string DescProduto, double Quantidade, string Unidade, double Preco, string Referencias)
        {
            Line linha = new Line();
            List<srDocTransp.OrderReferences> refs = new List<srDocTransp.OrderReferences>();
            // Each non-blank part becomes a reference holding only the document number. For
            // example, "GT 1; ;GT 2" gives two references, "GT 1" and "GT 2".
            foreach (string r in separar(Referencias))
            {
                srDocTransp.OrderReferences o = new srDocTransp.OrderReferences();
                o.OriginatingON = r;
                refs.Add(o);
            }
            linha.OrderReferences = refs.Count > 0 ? refs.ToArray() : null;
            linha.ProductDescription = texto(DescProduto);
            // Quantity and price are converted to decimal without the two-place rounding that
            // valor applies.
            linha.Quantity = Convert.ToDecimal(Quantidade);
            linha.UnitOfMeasure = texto(Unidade);
            linha.UnitPrice = Convert.ToDecimal(Preco);
            mLinhasTransp.Add(linha);
        }

        /// <summary>
        /// Comunica o documento de transporte com as linhas de DocTransp_AppendLine; CliFor "F" é fornecedor, senão
        /// cliente. Devolve o código da primeira resposta, as mensagens separadas por "; " e o código AT.
        /// </summary>
        public cDadosTransp_Ret RegistaDocTransp2023(bool Testes, string ClientCertSN, string ATCertSN, string UtilizadorApp, string PasswordServico, string EmiContrib, string EmiNome, string EmiMorada, string EmiLocalidade, string EmiCodPostal, string EmiPais, string NumDocAT, string DocData, string ATDocCodeID, string DocStatus, string TipoMovClassifica, string CliFor, string TercTaxID, string TercNome, string TercMorada, string TercLocalidade, string TercCodPostal, string TercPais, string CargaMorada, string CargaLocalidade, string CargaCodPostal, string CargaPais, string DescargaMorada, string DescargaLocalidade, string DescargaCodPostal, string DescargaPais, string IniTransporte, string FimTransporte, string Matricula, string ATCUD)
        {
            cDadosTransp_Ret ret = new cDadosTransp_Ret();
            ChangeSoapHeader header = null;
            try
            {
                StockMovement request = new StockMovement();
                request.TaxRegistrationNumber = texto(EmiContrib);
                request.CompanyName = texto(EmiNome);
                request.CompanyAddress = morada(EmiMorada, EmiLocalidade, EmiCodPostal, EmiPais);
                request.DocumentNumber = texto(NumDocAT);
                request.ATCUD = texto(ATCUD);
                request.ATDocCodeID = opcional(ATDocCodeID);
                // A blank status defaults to N. Otherwise the upper-cased text must name a
                // MovementStatus, and an unknown value throws into code -1.
                request.MovementStatus = (MovementStatus)Enum.Parse(typeof(MovementStatus), opcional(DocStatus) == null ? "N" : maiusculas(DocStatus));
                request.MovementDate = data(DocData);
                // The movement type is required. An unknown or blank value makes Enum.Parse throw
                // before any call is made.
                request.MovementType = (MovementType)Enum.Parse(typeof(MovementType), maiusculas(TipoMovClassifica));
                // Any value starting with F, in either case, marks a supplier. Everything else,
                // blank included, marks a customer.
                if (maiusculas(CliFor).StartsWith("F"))
                {
                    request.SupplierTaxID = opcional(TercTaxID);
                }
                else
                {
                    request.CustomerTaxID = opcional(TercTaxID);
                }
                // The third party's name and address are sent in the Customer fields even when the
                // tax id went to SupplierTaxID.
                request.CustomerAddress = morada(TercMorada, TercLocalidade, TercCodPostal, TercPais);
                request.CustomerName = opcional(TercNome);
                request.AddressTo = morada(DescargaMorada, DescargaLocalidade, DescargaCodPostal, DescargaPais);
                // A loading address whose parts are all blank is replaced by an empty
                // AddressStructurePT. The other addresses are left null in that case.
                request.AddressFrom = morada(CargaMorada, CargaLocalidade, CargaCodPostal, CargaPais) ?? new AddressStructurePT();
                // The end time is parsed only when given. The start time is always parsed, so a
                // blank IniTransporte throws.
                request.MovementEndTimeSpecified = opcional(FimTransporte) != null;
                request.MovementEndTime = request.MovementEndTimeSpecified ? dataHora(FimTransporte) : DateTime.MinValue;
                request.MovementStartTime = dataHora(IniTransporte);
                request.VehicleID = opcional(Matricula);
                // The list's current lines are placed in an array. mLinhasTransp itself stays
                // filled until Reset is called.
                request.Line = mLinhasTransp.ToArray();

                documentosTransporteWse ws = new documentosTransporteWse();
                // The port is 701 in test mode and 401 in production. The user is built by
                // utilizador from EmiContrib, so the NIF sent in the header matches the emitter.
                header = prepararWs(ws, string.Format("https://servicos.portaldasfinancas.gov.pt:{0}/sgdtws/documentosTransporte", Testes ? 701 : 401), ClientCertSN, ATCertSN, utilizador(EmiContrib, UtilizadorApp), PasswordServico);
                StockMovementResponse resp = ws.envioDocumentoTransporte(request);
                List<string> mensagens = new List<string>();
                // The code comes only from the first status. Messages from every status are
                // joined, so two statuses give "m1; m2". A null status array leaves the code at
                // its initial value and the description empty.
                foreach (ResponseStatus s in resp.ResponseStatus ?? new ResponseStatus[0])
                {
                    if (mensagens.Count == 0)
                    {
                        ret.Code = (int)MainMod.drlong(s.ReturnCode);
                    }
                    mensagens.Add(s.ReturnMessage ?? "");
                }
                ret.Description = string.Join("; ", mensagens.ToArray());
                ret.ATDocCodeID = resp.ATDocCodeID ?? "";
            }
            catch (Exception ex)
            {
                ret.Code = -1;
                ret.Description = ex.Message;
            }
            // The envelopes are copied even after a failure, provided the proxy had been prepared.
            if (header != null)
            {
                ret.EnvelopeSent = header.EnvelopeSent ?? "";
                ret.EnvelopeReceived = header.EnvelopeReceived ?? "";
            }
            return ret;
        }

        // Chamada a fatcorews; o pedido monta-se dentro do try, e um parâmetro inválido vai para o retorno.
        private CAtReturn_Sr enviarFatCore(bool Testes, string ClientCertSN, string ATCertSN, string NifEmitente, string UserEmitente, string PwdEmitente, Func<FatCoreWSWse, ResponseType> envio)
        {
            CAtReturn_Sr ret = new CAtReturn_Sr();
            ChangeSoapHeader header = null;
            try
            {
                FatCoreWSWse ws = new FatCoreWSWse();
                // The port is 723 in test mode and 423 in production. prepararWs runs before
                // envio, so the lambda always receives a ready proxy, and it never runs if
                // preparation throws.
                header = prepararWs(ws, string.Format("https://servicos.portaldasfinancas.gov.pt:{0}/fatcorews/ws/", Testes ? 723 : 423), ClientCertSN, ATCertSN, utilizador(NifEmitente, UserEmitente), PwdEmitente);
                ResponseType resp = envio(ws);
                // The code and message are read from the ResponseType returned by whichever
                // request the lambda sent.
                ret.Code = resp.ReturnCode;
                ret.Description = resp.ReturnMessage ?? "";
            }
            catch (Exception ex)
            {
                erroParaRetorno(ret, ex);
            }
            envelopes(ret, header);
            return ret;
        }

        // Emitente, estabelecimento, certificado do programa e versão do SAF-T, comuns aos pedidos fatcorews.
        private static void pedidoDoc(DocumentRequestType request, string NifEmitente, string Estabelecimento, string NumCertSoftAT, string VersaoSaft)
        {
            request.TaxRegistrationNumber = texto(NifEmitente);
            // A blank establishment is sent as "Global". A blank SAF-T version becomes null and is
            // left out.
            request.TaxEntity = opcional(Estabelecimento) ?? "Global";
            request.SoftwareCertificateNumber = texto(NumCertSoftAT);
            request.AuditFileVersion = opcional(VersaoSaft);
        }

        // Identificação do documento: número, ATCUD, data, tipo, autofaturação e adquirente (PT quando sem país).
        private static void cabecalhoDoc(InvoiceHeaderType doc, string NumDocAT, string ATCUD, string DataDoc, string TipoDocAT, int AutoFact, string NifTerceiro, string PaisTerceiro)
        {
            doc.InvoiceNo = texto(NumDocAT);
            doc.ATCUD = texto(ATCUD);
            doc.InvoiceDate = data(DataDoc);
            doc.InvoiceType = maiusculas(TipoDocAT);
            doc.SelfBillingIndicator = AutoFact;
            // The customer tax id goes through texto, not opcional, so a blank value is sent as an
            // empty string rather than omitted.
            doc.CustomerTaxID = texto(NifTerceiro);
            doc.CustomerTaxIDCountry = opcional(PaisTerceiro) == null ? "PT" : maiusculas(PaisTerceiro);
        }

        /// <summary>
        /// The status is upper-cased, and its date goes through dataHora. A blank date throws, and
        /// the caller's try turns that into code -1.
        /// </summary>
        private static InvoiceStatusType estadoDoc(string EstadoDoc, string DataEstadoDoc)
        {
            InvoiceStatusType estado = new InvoiceStatusType();
            estado.InvoiceStatus = maiusculas(EstadoDoc);
            estado.InvoiceStatusDate = dataHora(DataEstadoDoc);
            return estado;
        }

        // Morada SAF-T; null quando todas as partes vêm vazias.
        private static AddressStructurePT morada(string Morada, string Localidade, string CodPostal, string Pais)
        {
            if (opcional(Morada) == null && opcional(Localidade) == null && opcional(CodPostal) == null && opcional(Pais) == null)
            {
                return null;
            }
            AddressStructurePT m = new AddressStructurePT();
            // Blank parts become null, so only the parts that were filled appear in the address.
            m.Addressdetail = opcional(Morada);
            m.City = opcional(Localidade);
            m.PostalCode = opcional(CodPostal);
            m.Country = opcional(Pais);
            return m;
        }

        // Utilizador do cabeçalho: "NIF/subutilizador", ou só o NIF sem subutilizador.
        private static string utilizador(string Nif, string Subutilizador)
        {
            // For example, NIF "X" with subuser "1" gives "X/1", while a blank subuser gives just
            // "X".
            return opcional(Subutilizador) == null ? texto(Nif) : utilizadorSeries(Nif, Subutilizador);
        }

        // Data e hora (ano-mês-dia, com a hora separada por 'T' ou espaço).
        private static DateTime dataHora(string value)
        {
            // Parsing uses the invariant culture, so the result does not depend on the machine's
            // regional settings. Blank or unrecognized text throws FormatException.
            return DateTime.Parse(texto(value), CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        // Texto do parâmetro em maiúsculas.
        private static string maiusculas(string value)
        {
            return texto(value).ToUpperInvariant();
        }

        /// <summary>
        /// The value is rounded with Math.Round's default midpoint-to-even rule. For example, 2.345
        /// becomes 2.34 and 2.355 becomes 2.36.
        /// </summary>
        private static decimal valor(double value)
        {
            return Math.Round(Convert.ToDecimal(value), 2);
        }

        // Partes não vazias de um texto separado por ';'.
        private static string[] separar(string value)
        {
            // Null or blank input gives an empty array. For example, " a;;b ;" gives "a" and "b".
            List<string> partes = new List<string>();
            foreach (string p in texto(value).Split(';'))
            {
                if (p.Trim().Length > 0)
                {
                    partes.Add(p.Trim());
                }
            }
            return partes.ToArray();
        }
    }
}
