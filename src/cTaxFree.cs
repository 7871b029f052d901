/*
 * Exposes to COM a client for the tax authority's tax-free web service. It can search, submit,
 * annul and query tax-free communications, submit their certifications, and query refunds,
 * converting between the caller's strings, doubles and enums and the generated service types. Each
 * service method follows the same path: normalize string arguments with
 * MainMod.checkStringParameter, install the server-certificate callback, pick the test or
 * production endpoint from Testes, load the two certificates named by ATCertSN and JalridorCertSN,
 * attach a header policy and client certificate, build the request, call the service, and map the
 * reply. Invoices are staged first with the FacturasComunicar_ methods in a list that later calls
 * read but do not empty, and search results are kept for getTaxFreeSearchRecord. SOAP faults come
 * back as return code -10, while other exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using CysaDex.srTaxFree;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3;
using System.Runtime.InteropServices;

namespace CysaDex
{

    /// <summary>
    /// COM sees this class only through IcTaxFree, because no class interface is generated, and it
    /// raises events through iCTaxFreeEvents. COM clients create it by the fixed Guid, so a changed
    /// Guid is a different class to them.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("F9E03046-CEBB-4284-8A14-092AAD2090CF")]
    [ComSourceInterfaces(typeof(iCTaxFreeEvents))]
    public class cTaxFree: IcTaxFree
    {

        /// <summary>
        /// Serial number of the certificate that every service method looks up in the current
        /// user's TrustedPeople store and passes to the request header. Set it through ATCertSN
        /// before any service call.
        /// </summary>
        private string mAtCertSN = "";
        /// <summary>
        /// Serial number of the client certificate that every service method looks up in the
        /// current user's My store and adds to the proxy's client certificates for the TLS
        /// connection.
        /// </summary>
        private string mJalridorCertSN = "";

        /// <summary>
        /// Results of the latest TaxFreeSearch, in the order the service returned them across
        /// pages. Each search replaces the list, so records from an earlier search are gone once a
        /// new one starts.
        /// </summary>
        private List<TaxFreeSearchRecord> mSearchRecords;
        /// <summary>
        /// Invoices staged by FacturasComunicar_AppendFactura. They are read by TaxFreeSubmission,
        /// TaxFreeContingencySubmission and both certification methods, and are emptied in this
        /// class only by FacturasComunicar_Clear, so they persist from one call to the next.
        /// </summary>
        private List<TaxFreeFactura> mFacturas;
        
        /// <summary>
        /// Both lists start empty, so the count and index methods work before any search or append.
        /// </summary>
        public cTaxFree()
        {
            // Staged invoices begin empty; the submission and certification methods throw until at
            // least one is appended.
            mFacturas = new List<TaxFreeFactura>();
            mSearchRecords = new List<TaxFreeSearchRecord>();
        }

        /// <summary>
        /// Serial number of the certificate used for the request header, normalized the same way as
        /// the service-method arguments.
        /// </summary>
        public String ATCertSN
        {

            get {
                return mAtCertSN;
            } 
            
            set {
                // The stored value is the result of checkStringParameter, so the getter returns
                // the normalized form rather than the raw input.
                mAtCertSN = MainMod.checkStringParameter(value);
            }
        }

        /// <summary>
        /// Serial number of the client certificate, normalized on assignment like ATCertSN.
        /// </summary>
        public String JalridorCertSN
        {

            get
            {
                return mJalridorCertSN;
            }

            set
            {
                // Normalized like ATCertSN, so both serial numbers reach MainMod.getCertificado in
                // the same form.
                mJalridorCertSN = MainMod.checkStringParameter(value);
            }
        }

        /// <summary>
        /// Returns a record from the latest TaxFreeSearch. Valid indexes run from 0 to
        /// Search_ResultCount minus 1 of that search, and the List indexer throws
        /// ArgumentOutOfRangeException outside that range.
        /// </summary>
        public TaxFreeSearchRecord getTaxFreeSearchRecord(int Index)
        {
            return mSearchRecords[Index];
        }

        /// <summary>
        /// Replaces the process-wide ServicePointManager callback, so the rule applies to every
        /// HTTPS request in the process that goes through that machinery, not just to this service.
        /// Each service method calls it before its first request.
        /// </summary>
        private void setServicePointManager()
        {
            ServicePointManager.ServerCertificateValidationCallback = delegate(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
                // The server certificate is accepted only when TLS reports no policy error; a name
                // mismatch or an untrusted chain rejects the connection and the call fails.
                return sslPolicyErrors == SslPolicyErrors.None;
            };
        }

        // Executa a pesquisa sobre as comunicações de Tax-Free existentes.
        public TaxFreeReturn TaxFreeSearch(Boolean Testes, String Empresa_NIF, String SubUser, String Password,
                String TaxFreeCommCode, String Intermediario_NIF, String DataIni, String DataFim,
                taxFreeEstadoFact EstadoFactActual, String EstadoFactDataIni, String EstadoFactDataFim,
                taxFreeTipoDocumento Cli_DocId_Tipo, String Cli_DocId_Numero, String Cli_DocId_PaisEmissor)
        {

            // Each string argument goes through MainMod.checkStringParameter before use, and the
            // Trim().Length tests further down run on the values it returns.
            Empresa_NIF = MainMod.checkStringParameter(Empresa_NIF);
            SubUser = MainMod.checkStringParameter(SubUser);
            Password = MainMod.checkStringParameter(Password);
            TaxFreeCommCode = MainMod.checkStringParameter(TaxFreeCommCode);
            Intermediario_NIF = MainMod.checkStringParameter(Intermediario_NIF);
            DataIni = MainMod.checkStringParameter(DataIni);
            DataFim = MainMod.checkStringParameter(DataFim);
            EstadoFactDataIni = MainMod.checkStringParameter(EstadoFactDataIni);
            EstadoFactDataFim = MainMod.checkStringParameter(EstadoFactDataFim);
            Cli_DocId_Numero = MainMod.checkStringParameter(Cli_DocId_Numero);
            Cli_DocId_PaisEmissor = MainMod.checkStringParameter(Cli_DocId_PaisEmissor);

            // Installed before the proxy is built, so the first TLS handshake already uses the
            // callback.
            setServicePointManager();

            // RetCode, RetDescription and RetDatetime are filled from each page's reply, and RetOk
            // is set just before the loop.
            var ret = new TaxFreeReturn();
            // The list is replaced before anything can fail, so a search that throws later still
            // leaves the list empty or partly filled, never holding old results.
            mSearchRecords = new List<TaxFreeSearchRecord>();

            String URL = "";

            // Testes picks the test endpoint; both endpoints are on the same host and differ only
            // in port. The request is otherwise the same, so the certificates and credentials must
            // match the chosen environment.
            if (Testes)
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:715/TaxFreeServiceImplService";
            }
            else
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:415/TaxFreeServiceImplService";
            }

            // The service certificate is looked up in the current user's TrustedPeople store and
            // the client certificate in the current user's My store, using the serial numbers set
            // through ATCertSN and JalridorCertSN. Both must be set before any service call.
            X509Certificate2 ATCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, mAtCertSN);
            X509Certificate2 JalridorCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, mJalridorCertSN);

            // A missing certificate is raised as a plain Exception before any request, not turned
            // into a return code, so the caller must catch it.
            if (ATCert == null)
            {
                throw new Exception("O certificado da AT não foi encontrado no sistema!");
            }

            if (JalridorCert == null)
            {
                throw new Exception("O certificado da Jalridor não foi encontrado no sistema!");
            }
            // A new proxy is built per call, so the policy and client certificate attached below
            // apply only to this search.
            var svc = new TaxFreeServiceImplServiceWse();
            svc.Url = URL;

            // The service user is the company NIF and the sub-user joined by a slash; for example,
            // NIF 500000000 and sub-user 2 give "500000000/2".
            string encUser = String.Format("{0}/{1}", Empresa_NIF, SubUser);
            var rqH = new ChangeSoapHeader(ATCert, encUser, Password, "");
            // The header is wrapped in a WSE Policy, and SetPolicy attaches it to the messages
            // this proxy sends, carrying the user name and password built above.
            var rqhPol = new Policy(rqH);
            svc.SetPolicy(rqhPol);

            // The client certificate is presented during the TLS handshake, in addition to the
            // header credentials.
            svc.ClientCertificates.Add(JalridorCert);

            // Passa o filtro de dados

            IdentityDocType BuyerIdentityDoc = null;
            // A criterion left null is omitted from the request, so the service does not filter on
            // it.
            CurrentStatusCriteriaType CurrentStatusCriteria = null;
            DateIntervalType RegistrationDateInterval = null;

            // Each filter below is set only when the caller supplied it, so an all-blank call with
            // both enums set to PESQUISATODOS searches without those filters.
            TaxFreeSearchCriteriaType inSearchCrit = new TaxFreeSearchCriteriaType();
            // A blank intermediary NIF leaves the field unset rather than sending an empty value.
            if (Intermediario_NIF.Trim().Length != 0)
            {
                inSearchCrit.RefundCompanyTaxRegistrationNumber = Intermediario_NIF;
            }
            if (TaxFreeCommCode.Trim().Length > 0)
            {
                inSearchCrit.TaxFreeCommCode = TaxFreeCommCode;
            }
            // The registration interval is sent only when both bounds are given; a single bound is
            // ignored. The start is taken at 00:00:00 and the end at 23:59:59, and an end that
            // lies in the future is pulled back to the current time.
            if (DataIni.Trim().Length > 0 && DataFim.Trim().Length > 0)
            {
                RegistrationDateInterval = new DateIntervalType();
                RegistrationDateInterval.StartDate = dateTimeFromVBString(DataIni, true, false);
                RegistrationDateInterval.EndDate = dateTimeFromVBString(DataFim, false, true);
            }
            inSearchCrit.RegistrationDateInterval = RegistrationDateInterval;

            // PESQUISATODOS means no buyer-document filter. Any other type sends type, number and
            // issuing country together, even when number or country are blank.
            if (Cli_DocId_Tipo != taxFreeTipoDocumento.tfTipoDoc_PESQUISATODOS)
            {
                BuyerIdentityDoc = new IdentityDocType();
                BuyerIdentityDoc.Type = ConverteTipoDocParaEles(Cli_DocId_Tipo);
                BuyerIdentityDoc.Number = Cli_DocId_Numero;
                BuyerIdentityDoc.CountryCode = Cli_DocId_PaisEmissor;
            }
            inSearchCrit.BuyerIdentityDoc = BuyerIdentityDoc;

            // A status filter always carries a status date interval. Blank date strings are not 10
            // characters long, so they become DateTime.MinValue in dateTimeFromVBString rather
            // than being omitted.
            if (EstadoFactActual != taxFreeEstadoFact.tfEstado_PESQUISATODOS)
            {
                CurrentStatusCriteria = new CurrentStatusCriteriaType();
                CurrentStatusCriteria.CurrentStatus = ConverteEstadoFactParaEles(EstadoFactActual);
                CurrentStatusCriteria.StatusDateInterval = new DateIntervalType();
                CurrentStatusCriteria.StatusDateInterval.StartDate = dateTimeFromVBString(EstadoFactDataIni, true, false);
                CurrentStatusCriteria.StatusDateInterval.EndDate = dateTimeFromVBString(EstadoFactDataFim, false, true);
            }
            inSearchCrit.CurrentStatusCriteria = CurrentStatusCriteria;

            // Paging offset into the result set, sent as a string and advanced by one page size
            // after each full page.
            int skip = 0;
            // RetOk starts true and becomes false only on a non-success return code or a SOAP
            // fault, so a search that finds nothing still reports success.
            ret.RetOk = true;

            try
            {
                // Enquanto tiver ok
                while (true)
                {
                    TaxFreeSearchResultType[] outResult;

                    // Every iteration sends the same criteria with the current offset. The return
                    // fields are overwritten on each page, so after the loop they describe the
                    // last reply received.
                    ReturnInfoType outRet = svc.TaxFreeSearch(Empresa_NIF, inSearchCrit, skip.ToString(), out outResult);

                    ret.RetCode = outRet.ReturnCode;
                    ret.RetDescription = outRet.ReturnMessage;
                    ret.RetDatetime = DateTime.Now;

                    // Only "2005" is treated as success here. Any other code stops paging with
                    // RetOk false, but records gathered from earlier pages stay in mSearchRecords
                    // and are counted.
                    if (outRet.ReturnCode.Equals("2005"))
                    {
                        if (outResult != null)
                        {
                            for (int i = 0; i < outResult.Length; i++)
                            {
                                TaxFreeSearchRecord search = new TaxFreeSearchRecord();


                                // Buyer document fields are copied as received, and the type is
                                // mapped back to the caller's enum, with unknown types becoming
                                // PESQUISATODOS.
                                search.Cli_DocId_Numero = outResult[i].BuyerIdentityDoc.Number;
                                search.Cli_DocId_Pais = outResult[i].BuyerIdentityDoc.CountryCode;
                                search.Cli_DocId_Tipo = ConverteTipoDocDeles(outResult[i].BuyerIdentityDoc.Type);

                                // The result item is a choice. ItemElementName says whether Item
                                // holds the invoice number or the ATCUD, and the other field is
                                // set to an empty string so neither stays null.
                                if (outResult[i].ItemElementName == ItemChoiceType2.InvoiceNo)
                                {
                                    search.DocFt_Numero = outResult[i].Item;
                                    search.DocFt_ATCud = "";
                                }
                                else
                                {
                                    search.DocFt_ATCud = outResult[i].Item;
                                    search.DocFt_Numero = "";
                                }


                                // The status date and status come from the result's current-status
                                // element; the status goes through ConverteEstadoFactDeles.
                                search.DocFt_DataHoraEstado = outResult[i].CurrentStatus.StatusDateTime;
                                search.DocFt_Estado = ConverteEstadoFactDeles(outResult[i].CurrentStatus.Status);
                                // The decimal amount is cast to double for the COM-facing record,
                                // which can lose precision beyond double's range of exact digits.
                                search.DocFt_MontanteReembolsavel = (double)outResult[i].RefundableAmount;
                                search.Identifier = outResult[i].Identifier;
                                search.Intermediario_NIF = outResult[i].RefundCompanyTaxRegistrationNumber;
                                search.TaxFreeCommCode = outResult[i].TaxFreeCommCode;
                                search.TaxFree_DataRegisto = outResult[i].RegistrationDateTime;

                                mSearchRecords.Add(search);
                            }

                            // A page shorter than 300 means the last page was reached. With 650
                            // matches, the offsets run 0, 300 and 600, and the final page of 50
                            // ends the loop. A page of exactly 300 always costs one more request.
                            if (outResult.Length < 300)
                            {
                                break;
                            }
                            else
                            {
                                skip += 300;
                            }

                        }
                        else
                        {
                            // A success reply with no result array ends the search with RetOk
                            // still true and zero new records.
                            break;
                        }
                    }
                    else
                    {
                        ret.RetOk = false;
                        break;
                    }
                }


            }
            catch (System.Web.Services.Protocols.SoapException sEx)
            {
                // A SOAP fault becomes code -10 with the fault message, and records from pages
                // already read are kept and counted.
                ret.RetCode = "-10";
                ret.RetDescription = sEx.Message;
                ret.RetOk = false;
            }
            catch(Exception ex)
            {
                // Any other exception, such as a transport failure, is rethrown to the caller and
                // the return object is discarded.
                throw ex;
            }

            // The count covers all pages gathered in this call and matches the valid index range
            // of getTaxFreeSearchRecord.
            ret.Search_ResultCount = mSearchRecords.Count;

            return ret;

        }

        /// <summary>
        /// Invoices are sent in the order they are appended; nothing here rejects duplicates.
        /// </summary>
        public void FacturasComunicar_AppendFactura(TaxFreeFactura fac)
        {
            mFacturas.Add(fac);
        }

        /// <summary>
        /// Number of staged invoices. Submission needs at least one, contingency exactly one, and
        /// certification at least one.
        /// </summary>
        public Int32 FacturasComunicar_GetCount()
        {
            return mFacturas.Count;
        }

        /// <summary>
        /// Clears the staged invoices, the only way in this class to empty them. Without a call
        /// here between communications, the next submission sends the previous invoices again along
        /// with any new ones.
        /// </summary>
        public void FacturasComunicar_Clear()
        {
            mFacturas.Clear();
        }

        /// <summary>
        /// Reads a staged invoice by position; out-of-range indexes throw
        /// ArgumentOutOfRangeException from the List indexer.
        /// </summary>
        public TaxFreeFactura FacturasComunicar_GetFactura(int index)
        {
            return mFacturas[index];
        }

        public TaxFreeReturn TaxFreeSubmission(Boolean Testes, String Empresa_NIF, String SubUser, String Password, String TaxFreeComIdentifier, String Empresa_DesignaComercial,
            String TaxFree_CommCodeAnterior, String Cli_Nome, taxFreeTipoDocumento Cli_DocId_Tipo, String Cli_DocId_Numero, String Cli_DocId_PaisEmissor,
            String Cli_PaisResidencia, String Cli_NIF_PT, String Cli_DataNasce, Double Reembolso_TotalGarantia, Double Reembolso_IvaLiquidado,
            String Reembolso_Intermediario_NIF)
                
        {

            // Arguments are normalized before the invoice check, so even a call that throws for
            // lack of invoices has run checkStringParameter on them.
            Empresa_NIF = MainMod.checkStringParameter(Empresa_NIF);
            SubUser = MainMod.checkStringParameter(SubUser);
            Password = MainMod.checkStringParameter(Password);
            TaxFreeComIdentifier = MainMod.checkStringParameter(TaxFreeComIdentifier);
            Empresa_DesignaComercial = MainMod.checkStringParameter(Empresa_DesignaComercial);
            TaxFree_CommCodeAnterior = MainMod.checkStringParameter(TaxFree_CommCodeAnterior);
            Cli_Nome = MainMod.checkStringParameter(Cli_Nome);
            Cli_DocId_Numero = MainMod.checkStringParameter(Cli_DocId_Numero);
            Cli_DocId_PaisEmissor = MainMod.checkStringParameter(Cli_DocId_PaisEmissor);
            Cli_PaisResidencia = MainMod.checkStringParameter(Cli_PaisResidencia);
            Cli_NIF_PT = MainMod.checkStringParameter(Cli_NIF_PT);
            Cli_DataNasce = MainMod.checkStringParameter(Cli_DataNasce);
            Reembolso_Intermediario_NIF = MainMod.checkStringParameter(Reembolso_Intermediario_NIF);

            // Only the buyer name is trimmed; the other fields are sent as normalized.
            Cli_Nome = Cli_Nome.Trim();

            // The invoice check runs before the certificate lookup and before any network work, so
            // an empty list fails fast with a plain Exception.
            if (mFacturas.Count == 0)
            {
                throw new Exception("Esta comunicação tem que conter pelo menos uma factura!");
            }

               
            setServicePointManager();

            // RetOk is set true further down only on the success code, so any other reply leaves
            // it at the TaxFreeReturn default.
            var ret = new TaxFreeReturn();
            String URL = "";

            if (Testes)
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:715/TaxFreeServiceImplService";
            }
            else
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:415/TaxFreeServiceImplService";
            }

            // Same certificate stores and serial numbers as in TaxFreeSearch; both certificates
            // must be present or the call throws before sending.
            X509Certificate2 ATCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, mAtCertSN);
            X509Certificate2 JalridorCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, mJalridorCertSN);

            if (ATCert == null)
            {
                throw new Exception("O certificado da AT não foi encontrado no sistema!");
            }

            if (JalridorCert == null)
            {
                throw new Exception("O certificado da Jalridor não foi encontrado no sistema!");
            }

            var svc = new TaxFreeServiceImplServiceWse();
            svc.Url = URL;

            string encUser = String.Format("{0}/{1}", Empresa_NIF, SubUser);
            // Same header credentials and policy as the search; the user is the company NIF and
            // the sub-user joined by a slash.
            var rqH = new ChangeSoapHeader(ATCert, encUser, Password, "");
            var rqhPol = new Policy(rqH);
            svc.SetPolicy(rqhPol);

            svc.ClientCertificates.Add(JalridorCert);

            // The requester in the header and the seller below both use the company NIF, so a
            // submission is always made on behalf of the seller.
            RequestHeaderType inReqHeader = new RequestHeaderType();
            inReqHeader.RequesterTaxID = Empresa_NIF;

            TaxFreeCommType inTaxFreeCom = new TaxFreeCommType();
            inTaxFreeCom.Identifier = TaxFreeComIdentifier;
            inTaxFreeCom.Seller = new CompanyType();
            inTaxFreeCom.Seller.TaxRegistrationNumber = Empresa_NIF;
            inTaxFreeCom.Seller.BusinessName = Empresa_DesignaComercial;

            // The buyer is always built, even when a previous communication code is given below
            // and the buyer is then not sent.
            BuyerType inBuyer = new BuyerType();
            inBuyer.Name = Cli_Nome;
            inBuyer.IdentityDoc = new IdentityDocType();
            inBuyer.IdentityDoc.Type = ConverteTipoDocParaEles(Cli_DocId_Tipo);
            inBuyer.IdentityDoc.Number = Cli_DocId_Numero;
            inBuyer.IdentityDoc.CountryCode = Cli_DocId_PaisEmissor;
            // A Portuguese tax number for the buyer is optional and is sent only when non-blank.
            if (Cli_NIF_PT.Trim().Length != 0)
            {
                inBuyer.TaxRegistrationNumber = Cli_NIF_PT;
            }
            inBuyer.ResidenceCountryCode = Cli_PaisResidencia;
            // A birth date that is not exactly 10 characters after trimming becomes
            // DateTime.MinValue rather than being left out.
            inBuyer.BirthDate = dateTimeFromVBString(Cli_DataNasce, true, false);

            // With the code of a previous communication of the same buyer, that communication and
            // the buyer's document number are sent instead of the buyer.
            if (TaxFree_CommCodeAnterior.Trim().Length > 0)
            {
                PreviousTaxFreeCommType inPrev = new PreviousTaxFreeCommType();
                inPrev.TaxFreeCommCode = TaxFree_CommCodeAnterior;
                inPrev.IdentityDocNumber = Cli_DocId_Numero;
                inTaxFreeCom.Item = inPrev;
            }
            else
            {
                inTaxFreeCom.Item = inBuyer;
            }

            inTaxFreeCom.Refund = new RefundType();
            // The double-to-decimal casts throw OverflowException for NaN, infinity or values
            // beyond decimal's range, so such amounts fail here, outside the try block.
            inTaxFreeCom.Refund.GuaranteeTotal = (decimal)Reembolso_TotalGarantia;
            inTaxFreeCom.Refund.CalculatedTaxTotal = (decimal)Reembolso_IvaLiquidado;
            // When an intermediary NIF is given, the NIF and the fixed authorization declaration
            // are sent together. Setting the Specified flag is what makes the XML serializer emit
            // the optional enum value.
            if (Reembolso_Intermediario_NIF.Trim().Length > 0)
            {
                inTaxFreeCom.Refund.RefundCompanyTaxRegistrationNumber = Reembolso_Intermediario_NIF;
            }
            if (Reembolso_Intermediario_NIF.Trim().Length > 0)
            {
                inTaxFreeCom.Refund.RefundCompanyAutorizationSpecified = true;
                inTaxFreeCom.Refund.RefundCompanyAutorization = RefundTypeRefundCompanyAutorization.DeclaroqueautorizoaAutoridadeTributriaeAduaneiraadisponibilizaraoIntermedirioFinanceiroidentificadonapresentecomunicaoomontanteexatoarestituiraoViajante;
            }
            // NumberOfEntries is the staged count as text and equals the length of the array
            // filled below.
            inTaxFreeCom.Invoices = new InvoicesType();
            inTaxFreeCom.Invoices.NumberOfEntries = mFacturas.Count.ToString();

            // The array is sized to the staged count and filled in list order through index.
            inTaxFreeCom.Invoices.InvoicesList = new InvoiceType[mFacturas.Count];

            int index = 0;

            foreach (TaxFreeFactura fac in mFacturas)
            {
                InvoiceType inFac = new InvoiceType();


                // A non-blank ATCUD identifies the invoice on its own. Otherwise the invoice
                // number and hash termination are sent together.
                if (fac.ATCud.Trim().Length != 0)
                {
                    inFac.Item = fac.ATCud;
                }
                else
                {
                    InvoiceIdentifiersType inInvIFunc = new InvoiceIdentifiersType();
                    // When there is no ATCUD, a HashTerm longer than 30 characters is reduced to
                    // the characters at positions 0, 10, 20 and 30. For example, a 40-character
                    // hash yields a 4-character termination. Shorter values are sent exactly as
                    // given.
                    if (fac.HashTerm.Trim().Length > 30)
                    {
                        StringBuilder inTerm = new StringBuilder();
                        inTerm.Append(fac.HashTerm.Substring(0, 1));
                        inTerm.Append(fac.HashTerm.Substring(10, 1));
                        inTerm.Append(fac.HashTerm.Substring(20, 1));
                        inTerm.Append(fac.HashTerm.Substring(30, 1));
                        inInvIFunc.HashTermination = inTerm.ToString();
                    }
                    else
                    {
                        inInvIFunc.HashTermination = fac.HashTerm;
                    }
                    // The invoice number travels with the hash termination only in the no-ATCUD
                    // case.
                    inInvIFunc.InvoiceNo = fac.Numero;
                    inFac.Item = inInvIFunc;
                }

                // Document type, date and gross total are sent for every invoice. The date is
                // taken at midnight with no clamping to today.
                inFac.InvoiceType1 = fac.SAFT_TipoDoc;
                inFac.InvoiceDate = dateTimeFromVBString(fac.Data, true, false);
                inFac.GrossTotal = (decimal)fac.Doc_Total;

                List<CalculatedTaxType> inCalcTaxes = new List<CalculatedTaxType>();
                // There are four fixed VAT slots, and a slot is sent only when its rate is above
                // zero, so a zero-rate slot is dropped even if it holds an amount. For example,
                // rates 10, 0, 5 and 0 produce two entries, in slot order: 10 and then 5.
                if (fac.Iva1_Taxa > 0)
                {
                    CalculatedTaxType inTaxes = new CalculatedTaxType();
                    inTaxes.TaxPercentage = (decimal)fac.Iva1_Taxa;
                    inTaxes.TaxAmount = (decimal)fac.Iva1_Val;
                    inCalcTaxes.Add(inTaxes);
                }
                if (fac.Iva2_Taxa > 0)
                {
                    CalculatedTaxType inTaxes = new CalculatedTaxType();
                    inTaxes.TaxPercentage = (decimal)fac.Iva2_Taxa;
                    inTaxes.TaxAmount = (decimal)fac.Iva2_Val;
                    inCalcTaxes.Add(inTaxes);
                }
                if (fac.Iva3_Taxa > 0)
                {
                    CalculatedTaxType inTaxes = new CalculatedTaxType();
                    inTaxes.TaxPercentage = (decimal)fac.Iva3_Taxa;
                    inTaxes.TaxAmount = (decimal)fac.Iva3_Val;
                    inCalcTaxes.Add(inTaxes);
                }
                if (fac.Iva4_Taxa > 0)
                {
                    CalculatedTaxType inTaxes = new CalculatedTaxType();
                    inTaxes.TaxPercentage = (decimal)fac.Iva4_Taxa;
                    inTaxes.TaxAmount = (decimal)fac.Iva4_Val;
                    inCalcTaxes.Add(inTaxes);
                }

                // The array can be empty when all four rates are zero or less.
                inFac.CalculatedTaxes = inCalcTaxes.ToArray();

                // Refundable amount for this invoice, converted from double to decimal like the
                // other amounts.
                inFac.RefundableAmount = (decimal)fac.Montante_Restituir;

                List<InvoiceLineType> inLinhas = new List<InvoiceLineType>();

                // Each staged invoice line becomes one service line, in the same order.
                foreach(LinhaFactura lnf in fac.Linhas)
                {
                    InvoiceLineType inLin = new InvoiceLineType();

                    inLin.ProductClass = lnf.Pro_Classe;
                    inLin.ProductDescription = lnf.Pro_Descricao;
                    inLin.Quantity = (decimal)lnf.Pro_Quantidade;
                    inLin.TaxBaseTotal = (decimal)lnf.Pro_ValSujeitoIVA;

                    // Serial numbers are one string separated by semicolons, with empty pieces
                    // removed; "A1;;B2;" becomes A1 and B2. A blank string leaves the list unset.
                    if (lnf.Pro_ListaNumSerie.Trim().Length > 0)
                    {
                        inLin.SerialNumbersList = lnf.Pro_ListaNumSerie.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    }

                    inLinhas.Add(inLin);
                }

                inFac.InvoiceLinesList = inLinhas.ToArray();

                // The built invoice goes into the slot matching its position in mFacturas.
                inTaxFreeCom.Invoices.InvoicesList[index] = inFac;
                index++;
            }

            // Overwritten by the out parameter of the call below.
            TaxFreeCommRegistrationType outReg = new TaxFreeCommRegistrationType();


            try
            {
                // A single call registers the whole communication; the service does not resend
                // anything on failure.
                var outRet = svc.TaxFreeSubmission(inReqHeader, inTaxFreeCom, out outReg);

                ret.RetCode = outRet.ReturnCode;
                ret.RetDescription = outRet.ReturnMessage;

                // Only "2001" counts as success. The communication code, registration time and QR
                // content all come from the service, and RetDatetime is the service's registration
                // time, not local time.
                if (outRet.ReturnCode.Equals("2001"))
                {
                    ret.Submit_TaxFreeCommCode = outReg.TaxFreeCommCode;
                    ret.RetDatetime = outReg.RegistrationDateTime;
                    ret.Submit_QRCodeContent = outReg.QRCodeContent;
                    ret.RetOk = true;
                }

            }
            catch (System.Web.Services.Protocols.SoapException sEx)
            {
                // A SOAP fault becomes code -10 with the fault text and RetOk false; the staged
                // invoices stay in place for a retry.
                ret.RetCode = "-10";
                ret.RetDescription = sEx.Message;
                ret.RetOk = false;
            }
            catch(Exception ex)
            {
                // Exceptions other than SOAP faults reach the caller.
                throw ex;
            }


            return ret;

        }

        // Executa na anulação da comunicação de TaxFree.
        public TaxFreeReturn TaxFreeAnnulment(Boolean Testes, String Empresa_NIF, String SubUser, String Password,  String TaxFreeComCode)
        {

            // Annulment needs only the credentials and the communication code; it does not read
            // the staged invoices.
            Empresa_NIF = MainMod.checkStringParameter(Empresa_NIF);
            SubUser = MainMod.checkStringParameter(SubUser);
            Password = MainMod.checkStringParameter(Password);
            TaxFreeComCode = MainMod.checkStringParameter(TaxFreeComCode);

            setServicePointManager();

            // RetOk becomes true only for the success code below.
            var ret = new TaxFreeReturn();
            String URL = "";

            if (Testes)
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:715/TaxFreeServiceImplService";
            }
            else
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:415/TaxFreeServiceImplService";
            }
            // The same certificate requirements apply as for submission, and a missing certificate
            // throws before any request.
            X509Certificate2 ATCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, mAtCertSN);
            X509Certificate2 JalridorCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, mJalridorCertSN);

            if (ATCert == null)
            {
                throw new Exception("O certificado da AT não foi encontrado no sistema!");
            }

            if (JalridorCert == null)
            {
                throw new Exception("O certificado da Jalridor não foi encontrado no sistema!");
            }

            var svc = new TaxFreeServiceImplServiceWse();
            svc.Url = URL;

            // Same header credentials and policy as the other service methods.
            string encUser = String.Format("{0}/{1}", Empresa_NIF, SubUser);
            var rqH = new ChangeSoapHeader(ATCert, encUser, Password, "");
            var rqhPol = new Policy(rqH);
            svc.SetPolicy(rqhPol);

            svc.ClientCertificates.Add(JalridorCert);

            // Defaults used before the call fills them through out parameters.
            DateTime outDateTime = DateTime.MinValue;
            Boolean outValidForRefund = false;

            try
            {

                // The communication is identified by the company NIF and its code.
                var outRet = svc.TaxFreeAnnulment(Empresa_NIF, TaxFreeComCode, out outDateTime, out outValidForRefund);

                ret.RetCode = outRet.ReturnCode;
                ret.RetDescription = outRet.ReturnMessage;

                // Only "2002" counts as success, and RetDatetime then holds the time returned by
                // the service. The refund-validity flag is received but not copied to the result.
                if (outRet.ReturnCode.Equals("2002"))
                {
                    ret.RetDatetime = outDateTime;
                    ret.RetOk = true;
                }

            }
            catch (System.Web.Services.Protocols.SoapException sEx)
            {
                // A SOAP fault becomes code -10 with RetOk false.
                ret.RetCode = "-10";
                ret.RetDescription = sEx.Message;
                ret.RetOk = false;
            }
            catch(Exception ex)
            {
                // Exceptions other than SOAP faults reach the caller.
                throw ex;
            }


            return ret;
        }

        public TaxFreeReturn TaxFreeContingencySubmission(Boolean Testes, String Empresa_NIF, String SubUser, String Password, String Empresa_DesignaComercial, String TaxFreeComIdentifier, String TaxFreeCommCode,
                String QRCodeContent, String TaxFree_CommCodeAnterior, String Cli_Nome, taxFreeTipoDocumento Cli_DocId_Tipo, String Cli_DocId_Numero, String Cli_DocId_PaisEmissor,
                String Cli_PaisResidencia, String Cli_NIF_PT, String Cli_DataNasce, Double Reembolso_TotalGarantia, Double Reembolso_IvaLiquidado, String Reembolso_Intermediario_NIF)
        {

            // The contingency submission builds the same communication as TaxFreeSubmission but
            // sends it together with a code and QR content supplied by the caller, and returns
            // those same values on success.
            Empresa_NIF = MainMod.checkStringParameter(Empresa_NIF);
            SubUser = MainMod.checkStringParameter(SubUser);
            Password = MainMod.checkStringParameter(Password);
            Empresa_DesignaComercial = MainMod.checkStringParameter(Empresa_DesignaComercial);
            TaxFreeComIdentifier = MainMod.checkStringParameter(TaxFreeComIdentifier);
            TaxFreeCommCode = MainMod.checkStringParameter(TaxFreeCommCode);
            QRCodeContent = MainMod.checkStringParameter(QRCodeContent);
            TaxFree_CommCodeAnterior = MainMod.checkStringParameter(TaxFree_CommCodeAnterior);
            Cli_Nome = MainMod.checkStringParameter(Cli_Nome);
            Cli_DocId_Numero = MainMod.checkStringParameter(Cli_DocId_Numero);
            Cli_DocId_PaisEmissor = MainMod.checkStringParameter(Cli_DocId_PaisEmissor);
            Cli_PaisResidencia = MainMod.checkStringParameter(Cli_PaisResidencia);
            Cli_NIF_PT = MainMod.checkStringParameter(Cli_NIF_PT);
            Cli_DataNasce = MainMod.checkStringParameter(Cli_DataNasce);
            Reembolso_Intermediario_NIF = MainMod.checkStringParameter(Reembolso_Intermediario_NIF);

            // Only the buyer name is trimmed, as in TaxFreeSubmission.
            Cli_Nome = Cli_Nome.Trim();

            // Exactly one staged invoice is allowed here; zero or two or more throw before any
            // certificate or network work.
            if (mFacturas.Count != 1)
            {
                throw new Exception("Esta comunicação só suporta o envio de uma fatura!");
            }

            setServicePointManager();

            var ret = new TaxFreeReturn();
            string URL = "";

            if (Testes)
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:715/TaxFreeServiceImplService";
            }
            else
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:415/TaxFreeServiceImplService";
            }

            // The same certificate lookup and null checks apply as for the other service methods.
            X509Certificate2 ATCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, mAtCertSN);
            X509Certificate2 JalridorCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, mJalridorCertSN);

            if (ATCert == null)
            {
                throw new Exception("O certificado da AT não foi encontrado no sistema!");
            }

            if (JalridorCert == null)
            {
                throw new Exception("O certificado da Jalridor não foi encontrado no sistema!");
            }

            var svc = new TaxFreeServiceImplServiceWse();
            svc.Url = URL;

            // Same header credentials and policy as the other service methods.
            string encUser = String.Format("{0}/{1}", Empresa_NIF, SubUser);
            var rqH = new ChangeSoapHeader(ATCert, encUser, Password, "");
            var rqhPol = new Policy(rqH);
            svc.SetPolicy(rqhPol);

            svc.ClientCertificates.Add(JalridorCert);

            // The requester in the header and the seller both use the company NIF.
            RequestHeaderType inReqHeader = new RequestHeaderType();
            inReqHeader.RequesterTaxID = Empresa_NIF;

            TaxFreeCommType inTaxFreeCom = new TaxFreeCommType();
            inTaxFreeCom.Identifier = TaxFreeComIdentifier;
            inTaxFreeCom.Seller = new CompanyType();
            inTaxFreeCom.Seller.TaxRegistrationNumber = Empresa_NIF;
            inTaxFreeCom.Seller.BusinessName = Empresa_DesignaComercial;

            // The buyer is always built, then replaced below by the previous-communication
            // reference when a previous code is given.
            BuyerType inBuyer = new BuyerType();
            inBuyer.Name = Cli_Nome;
            inBuyer.IdentityDoc = new IdentityDocType();
            inBuyer.IdentityDoc.Type = ConverteTipoDocParaEles(Cli_DocId_Tipo);
            inBuyer.IdentityDoc.Number = Cli_DocId_Numero;
            inBuyer.IdentityDoc.CountryCode = Cli_DocId_PaisEmissor;
            if (Cli_NIF_PT.Trim().Length != 0)
            {
                inBuyer.TaxRegistrationNumber = Cli_NIF_PT;
            }
            inBuyer.ResidenceCountryCode = Cli_PaisResidencia;
            // A birth date that is not exactly 10 characters after trimming becomes
            // DateTime.MinValue.
            inBuyer.BirthDate = dateTimeFromVBString(Cli_DataNasce, true, false);

            // With the code of a previous communication of the same buyer, that communication and
            // the buyer's document number are sent instead of the buyer.
            if (TaxFree_CommCodeAnterior.Trim().Length > 0)
            {
                PreviousTaxFreeCommType inPrev = new PreviousTaxFreeCommType();
                inPrev.TaxFreeCommCode = TaxFree_CommCodeAnterior;
                inPrev.IdentityDocNumber = Cli_DocId_Numero;
                inTaxFreeCom.Item = inPrev;
            }
            else
            {
                inTaxFreeCom.Item = inBuyer;
            }

            inTaxFreeCom.Refund = new RefundType();
            // The same double-to-decimal conversions apply as in TaxFreeSubmission, and they throw
            // outside the try block for values decimal cannot hold.
            inTaxFreeCom.Refund.GuaranteeTotal = (decimal)Reembolso_TotalGarantia;
            inTaxFreeCom.Refund.CalculatedTaxTotal = (decimal)Reembolso_IvaLiquidado;
            if (Reembolso_Intermediario_NIF.Trim().Length > 0)
            {
                inTaxFreeCom.Refund.RefundCompanyTaxRegistrationNumber = Reembolso_Intermediario_NIF;
            }
            // As in TaxFreeSubmission, an intermediary NIF also turns on the fixed authorization
            // declaration, and the Specified flag lets it serialize.
            if (Reembolso_Intermediario_NIF.Trim().Length > 0)
            {
                inTaxFreeCom.Refund.RefundCompanyAutorizationSpecified = true;
                inTaxFreeCom.Refund.RefundCompanyAutorization = RefundTypeRefundCompanyAutorization.DeclaroqueautorizoaAutoridadeTributriaeAduaneiraadisponibilizaraoIntermedirioFinanceiroidentificadonapresentecomunicaoomontanteexatoarestituiraoViajante;
            }
            inTaxFreeCom.Invoices = new InvoicesType();
            // With the count fixed at one above, the communication always carries a single
            // invoice.
            inTaxFreeCom.Invoices.NumberOfEntries = mFacturas.Count.ToString();

            inTaxFreeCom.Invoices.InvoicesList = new InvoiceType[mFacturas.Count];

            int index = 0;

            foreach(TaxFreeFactura fac in mFacturas)
            {
                InvoiceType inFac = new InvoiceType();


                // ATCUD takes precedence over the number and hash when it is non-blank.
                if (fac.ATCud.Trim().Length != 0)
                {
                    inFac.Item = fac.ATCud;
                }
                else
                {
                    InvoiceIdentifiersType inInvIFunc = new InvoiceIdentifiersType();
                    // A HashTerm over 30 characters is reduced to four characters the same way as
                    // in TaxFreeSubmission, but here the untrimmed length decides.
                    if (fac.HashTerm.Length > 30)
                    {
                        StringBuilder inTerm = new StringBuilder();
                        inTerm.Append(fac.HashTerm.Substring(0,1));
                        inTerm.Append(fac.HashTerm.Substring(10, 1));
                        inTerm.Append(fac.HashTerm.Substring(20, 1));
                        inTerm.Append(fac.HashTerm.Substring(30, 1));
                        inInvIFunc.HashTermination = inTerm.ToString();
                    } else
                    {
                        inInvIFunc.HashTermination = fac.HashTerm;
                    }
                    inInvIFunc.InvoiceNo = fac.Numero;
                    inFac.Item = inInvIFunc;
                }

                // Document type, date at midnight and gross total are sent as in
                // TaxFreeSubmission.
                inFac.InvoiceType1 = fac.SAFT_TipoDoc;
                inFac.InvoiceDate = dateTimeFromVBString(fac.Data, true, false);
                inFac.GrossTotal = (decimal)fac.Doc_Total;

                List<CalculatedTaxType> inCalcTaxes = new List<CalculatedTaxType>();
                // Same rule for the VAT slots: a slot is sent only when its rate is above zero,
                // and the slot order is kept.
                if (fac.Iva1_Taxa > 0)
                {
                    CalculatedTaxType inTaxes = new CalculatedTaxType();
                    inTaxes.TaxPercentage = (decimal)fac.Iva1_Taxa;
                    inTaxes.TaxAmount = (decimal)fac.Iva1_Val;
                    inCalcTaxes.Add(inTaxes);
                }
                if (fac.Iva2_Taxa > 0)
                {
                    CalculatedTaxType inTaxes = new CalculatedTaxType();
                    inTaxes.TaxPercentage = (decimal)fac.Iva2_Taxa;
                    inTaxes.TaxAmount = (decimal)fac.Iva2_Val;
                    inCalcTaxes.Add(inTaxes);
                }
                if (fac.Iva3_Taxa > 0)
                {
                    CalculatedTaxType inTaxes = new CalculatedTaxType();
                    inTaxes.TaxPercentage = (decimal)fac.Iva3_Taxa;
                    inTaxes.TaxAmount = (decimal)fac.Iva3_Val;
                    inCalcTaxes.Add(inTaxes);
                }
                if (fac.Iva4_Taxa > 0)
                {
                    CalculatedTaxType inTaxes = new CalculatedTaxType();
                    inTaxes.TaxPercentage = (decimal)fac.Iva4_Taxa;
                    inTaxes.TaxAmount = (decimal)fac.Iva4_Val;
                    inCalcTaxes.Add(inTaxes);
                }

                inFac.CalculatedTaxes = inCalcTaxes.ToArray();

                // Refundable amount for the single invoice.
                inFac.RefundableAmount = (decimal)fac.Montante_Restituir;

                List<InvoiceLineType> inLinhas = new List<InvoiceLineType>();

                foreach (LinhaFactura lnf in fac.Linhas)
                {
                    InvoiceLineType inLin = new InvoiceLineType();

                    inLin.ProductClass = lnf.Pro_Classe;
                    inLin.ProductDescription = lnf.Pro_Descricao;
                    inLin.Quantity= (decimal)lnf.Pro_Quantidade;
                    inLin.TaxBaseTotal = (decimal)lnf.Pro_ValSujeitoIVA;

                    // Semicolon-separated serial numbers are split with empty pieces removed; a
                    // blank string leaves the list unset.
                    if (lnf.Pro_ListaNumSerie.Trim().Length > 0)
                    {
                        inLin.SerialNumbersList = lnf.Pro_ListaNumSerie.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    }

                    inLinhas.Add(inLin);
                }

                inFac.InvoiceLinesList = inLinhas.ToArray();

                inTaxFreeCom.Invoices.InvoicesList[index] = inFac;
                index++;
            }



            // The wrapper carries the caller's communication code and QR content alongside the
            // full communication, so the service receives an already-issued code instead of
            // issuing a new one.
            ContingencySubmissionType inCont = new ContingencySubmissionType();
            inCont.QRCodeContent = QRCodeContent;
            inCont.TaxFreeComm = inTaxFreeCom;
            inCont.TaxFreeCommCode = TaxFreeCommCode;

            // Not passed to the service call below and not used afterwards.
            TaxFreeCommRegistrationType outReg = new TaxFreeCommRegistrationType();

            try
            {

                DateTime outDateTime = DateTime.MinValue;
                Boolean outValidForRefund = false;


                // The contingency call returns a date and a validity flag through out parameters,
                // not a registration record.
                var outRet = svc.ContingencySubmission(inReqHeader, inCont, out outDateTime, out outValidForRefund);

                ret.RetCode = outRet.ReturnCode;
                ret.RetDescription = outRet.ReturnMessage;

                // On "2001" the code and QR content reported back are the ones the caller passed
                // in, and the date is the service's. The validity flag is not copied.
                if (outRet.ReturnCode.Equals("2001"))
                {
                    ret.Submit_TaxFreeCommCode = TaxFreeCommCode;
                    ret.RetDatetime = outDateTime;
                    ret.Submit_QRCodeContent = QRCodeContent;
                    ret.RetOk = true;
                }

            }
            catch (System.Web.Services.Protocols.SoapException sEx)
            {
                // A SOAP fault becomes code -10 with RetOk false.
                ret.RetCode = "-10";
                ret.RetDescription = sEx.Message;
                ret.RetOk = false;
            }
            catch(Exception ex)
            {
                // Exceptions other than SOAP faults reach the caller.
                throw ex;
            }


            return ret;

        }

        // Executa a submissão de certificação da fatura em circuito Doméstico
        public TaxFreeReturn TaxFreeDomesticCertificationSubmission(Boolean Testes, String Empresa_NIF, String SubUser, String Password, String TaxFreeCommCode, String Certification_CustomsOffice,
            String Certification_Date)
        {
            // Here the invoice check runs before argument normalization, so an empty list throws
            // before anything else.
            if (mFacturas.Count == 0)
            {
                throw new Exception("Esta comunicação tem que conter pelo menos uma factura!");
            }

            // Customs office and certification date go through the same normalization as the
            // credentials.
            Empresa_NIF = MainMod.checkStringParameter(Empresa_NIF);
            SubUser = MainMod.checkStringParameter(SubUser);
            Password = MainMod.checkStringParameter(Password);
            TaxFreeCommCode = MainMod.checkStringParameter(TaxFreeCommCode);
            Certification_CustomsOffice = MainMod.checkStringParameter(Certification_CustomsOffice);
            Certification_Date = MainMod.checkStringParameter(Certification_Date);

            setServicePointManager();

            // RetOk becomes true only on the success code.
            var ret = new TaxFreeReturn();

            String URL = "";
            if (Testes)
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:715/TaxFreeServiceImplService";
            }
            else
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:415/TaxFreeServiceImplService";
            }

            // The same certificate requirements apply as for the other service methods.
            X509Certificate2 ATCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, mAtCertSN);
            X509Certificate2 JalridorCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, mJalridorCertSN);

            if (ATCert == null)
            {
                throw new Exception("O certificado da AT não foi encontrado no sistema!");
            }

            if (JalridorCert == null)
            {
                throw new Exception("O certificado da Jalridor não foi encontrado no sistema!");
            }

            var svc = new TaxFreeServiceImplServiceWse();
            svc.Url = URL;

            // Same header credentials and policy as the other service methods.
            string encUser = String.Format("{0}/{1}", Empresa_NIF, SubUser);
            var rqH = new ChangeSoapHeader(ATCert, encUser, Password, "");
            var rqhPol = new Policy(rqH);
            svc.SetPolicy(rqhPol);

            svc.ClientCertificates.Add(JalridorCert);

            try
            {
                // Built inside the try block, so parse errors in invoice dates are rethrown as
                // they are rather than turned into -10.
                CertifiedInvoiceType[] inInvoices = new CertifiedInvoiceType[mFacturas.Count];      
                for(int i = 0; i < mFacturas.Count; i++)
                {
                    inInvoices[i] = new CertifiedInvoiceType();
                    // Only the date and one identifier of each staged invoice are sent; amounts,
                    // taxes and lines are not used for certification.
                    inInvoices[i].InvoiceDate = dateTimeFromVBString(mFacturas[i].Data, true, false);

                    // With no ATCUD the invoice number is sent, otherwise the ATCUD.
                    // ItemElementName tells the serializer which element the Item value stands
                    // for.
                    if (mFacturas[i].ATCud.Trim().Length == 0)
                    {
                        inInvoices[i].ItemElementName = ItemChoiceType.InvoiceNo;
                        inInvoices[i].Item = mFacturas[i].Numero;
                    }
                    else
                    {
                        inInvoices[i].ItemElementName = ItemChoiceType.ATCUD;
                        inInvoices[i].Item = mFacturas[i].ATCud;
                    }

                   
                }


                DomesticExportCertificateType inCert = new DomesticExportCertificateType();
                inCert.CustomsOffice = Certification_CustomsOffice;
                // The certification date is taken at midnight and clamped to now. Because of the
                // midnight time, the clamp changes only dates after today, which become the
                // current moment.
                inCert.Date = dateTimeFromVBString(Certification_Date, true, true);

                // Defaults replaced by the out parameters of the call.
                DateTime outDate = DateTime.MinValue;
                Boolean outValid = false;
                // The validity flag returned by the service is not used.
                var outRet = svc.DomesticCertificationSubmission(Empresa_NIF, TaxFreeCommCode, inInvoices, inCert, out outDate, out outValid);

                ret.RetCode = outRet.ReturnCode;
                ret.RetDescription = outRet.ReturnMessage;

                // Only "2006" counts as success, and RetDatetime then holds the date returned by
                // the service.
                if (outRet.ReturnCode.Equals("2006"))
                {
                    ret.RetDatetime = outDate;
                    ret.RetOk = true;
                }

            }
            catch (System.Web.Services.Protocols.SoapException sEx)
            {
                // A SOAP fault becomes code -10 with RetOk false.
                ret.RetCode = "-10";
                ret.RetDescription = sEx.Message;
                ret.RetOk = false;
            }
            catch (Exception ex)
            {
                // Exceptions other than SOAP faults, including date parse errors from above, reach
                // the caller.
                throw ex;
            }


            return ret;


        }

        // Executa a query sobre uma comunicação tax free
        public TaxFreeQueryReturn TaxFreeComQuery(Boolean Testes, String Empresa_NIF, String SubUser, String Password, String TaxFreeCommCode)
        {

            // The query reads one communication by its code and rebuilds it in the caller's
            // shapes: invoices as TaxFreeFactura, dates as year-month-day strings and amounts as
            // doubles.
            Empresa_NIF = MainMod.checkStringParameter(Empresa_NIF);
            SubUser = MainMod.checkStringParameter(SubUser);
            Password = MainMod.checkStringParameter(Password);
            TaxFreeCommCode = MainMod.checkStringParameter(TaxFreeCommCode);

            setServicePointManager();

            // Its fields stay at their defaults unless the reply carries the success code.
            var ret = new TaxFreeQueryReturn();

            String URL = "";
            if (Testes)
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:715/TaxFreeServiceImplService";
            }
            else
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:415/TaxFreeServiceImplService";
            }

            // The same certificate requirements apply as for the other service methods.
            X509Certificate2 ATCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, mAtCertSN);
            X509Certificate2 JalridorCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, mJalridorCertSN);

            if (ATCert == null)
            {
                throw new Exception("O certificado da AT não foi encontrado no sistema!");
            }

            if (JalridorCert == null)
            {
                throw new Exception("O certificado da Jalridor não foi encontrado no sistema!");
            }

            var svc = new TaxFreeServiceImplServiceWse();
            svc.Url = URL;

            // Same header credentials and policy as the other service methods.
            string encUser = String.Format("{0}/{1}", Empresa_NIF, SubUser);
            var rqH = new ChangeSoapHeader(ATCert, encUser, Password, "");
            var rqhPol = new Policy(rqH);
            svc.SetPolicy(rqhPol);

            svc.ClientCertificates.Add(JalridorCert);

            try
            {
                // Defaults that the out parameters of the query replace.
                DateTime outDate = DateTime.MinValue;
                Boolean outValid = false;
                String outQrCode = "";
                TaxFreeCommDetailType outDet = new TaxFreeCommDetailType();


                // Registration date, validity flag, QR content and full detail come back through
                // out parameters; the validity flag is not copied to the result.
                var outRet = svc.TaxFreeCommQuery(Empresa_NIF, TaxFreeCommCode, out outDate, out outValid, out outQrCode, out outDet);

                ret.RetCode = outRet.ReturnCode;
                ret.RetDescription = outRet.ReturnMessage;
                // Only "2003" fills the result; any other code sets only RetCode and
                // RetDescription.
                if (outRet.ReturnCode.Equals("2003"))
                {

                    ret.RegDatetime = outDate;
                    ret.QRCodeContent = outQrCode;
                    ret.TaxFreeComIdentifier = outDet.Identifier;
                    ret.Empresa_NIF = outDet.Seller.TaxRegistrationNumber;
                    ret.Empresa_DesignaComercial = outDet.Seller.BusinessName;

                    // The detail item is either a reference to a previous communication, which
                    // gives only its code and the document number, or a full buyer. Any other type
                    // leaves the buyer fields empty.
                    if (outDet.Item.GetType() == typeof(PreviousTaxFreeCommType))
                    {
                        PreviousTaxFreeCommType inPrev = (PreviousTaxFreeCommType)outDet.Item;
                        ret.TaxFreeCommCodeAnterior = inPrev.TaxFreeCommCode;
                        ret.Cli_DocId_Numero = inPrev.IdentityDocNumber;
                    }
                    else if(outDet.Item.GetType() == typeof(BuyerType))
                    {
                        BuyerType inBuyer = (BuyerType)outDet.Item;
                        ret.Cli_Nome = inBuyer.Name;
                        ret.Cli_DocId_Numero = inBuyer.IdentityDoc.Number;
                        ret.Cli_DocId_Tipo = ConverteTipoDocDeles(inBuyer.IdentityDoc.Type);
                        ret.Cli_DocId_PaisEmissor = inBuyer.IdentityDoc.CountryCode;
                        ret.Cli_PaisResidencia = inBuyer.ResidenceCountryCode;
                        ret.Cli_NIF_PT = inBuyer.TaxRegistrationNumber;
                        // The birth date goes back to a year-month-day string, the same layout
                        // dateTimeFromVBString reads.
                        ret.Cli_DataNasce = DateTimeToVBString(inBuyer.BirthDate);                        
                    }

                    ret.Reembolso_TotalGarantia = (double)outDet.Refund.GuaranteeTotal;
                    ret.Reembolso_IvaLiquidado = (double)outDet.Refund.CalculatedTaxTotal;
                    ret.Reembolso_Intermediario_NIF = outDet.Refund.RefundCompanyTaxRegistrationNumber;
                    // The authorization is reported as the name of its enum value.
                    ret.Reembolso_Intermediario_Autoriza = outDet.Refund.RefundCompanyAutorization.ToString();

                    for (int i = 0; i < outDet.Invoices.InvoicesList.Length; i++)
                    {

                        InvoiceDetailType inDet = outDet.Invoices.InvoicesList[i];

                        TaxFreeFactura outFac = new TaxFreeFactura();

                        // A string item is an ATCUD. Otherwise the item holds the invoice number
                        // and hash termination, and that termination is the value the service
                        // holds, which can be shorter than the original hash.
                        if (inDet.Item.GetType() == typeof(String))
                        {
                            outFac.ATCud = inDet.Item.ToString();
                        } else
                        {
                            InvoiceIdentifiersType inIds = (InvoiceIdentifiersType)inDet.Item;
                            outFac.Numero = inIds.InvoiceNo;
                            outFac.HashTerm = inIds.HashTermination;
                        }

                        outFac.SAFT_TipoDoc = inDet.InvoiceType;
                        // Invoice dates return as year-month-day strings, so they can be fed back
                        // to the submission methods.
                        outFac.Data = DateTimeToVBString(inDet.InvoiceDate);
                        outFac.Doc_Total = (double)inDet.GrossTotal;

                        // x numbers the four fixed slots while j walks the reply. Taxes beyond the
                        // fourth are dropped, and slots with no matching tax keep their default
                        // values.
                        for(int x = 1, j =0; j < inDet.CalculatedTaxes.Length; j++, x++)
                        {
                            CalculatedTaxType inIva = inDet.CalculatedTaxes[j];
                            if (x == 1)
                            {
                                outFac.Iva1_Taxa = (double)inIva.TaxPercentage;
                                outFac.Iva1_Val = (double)inIva.TaxAmount;
                            }
                            else if (x == 2)
                            {
                                outFac.Iva2_Taxa = (double)inIva.TaxPercentage;
                                outFac.Iva2_Val= (double)inIva.TaxAmount;
                            }
                            else if (x == 3)
                            {
                                outFac.Iva3_Taxa = (double)inIva.TaxPercentage;
                                outFac.Iva3_Val = (double)inIva.TaxAmount;
                            }
                            else if (x == 4)
                            {
                                outFac.Iva4_Taxa = (double)inIva.TaxPercentage;
                                outFac.Iva4_Val = (double)inIva.TaxAmount;
                            }
                        }

                        // Refundable amount, converted back to double.
                        outFac.Montante_Restituir = (double)inDet.RefundableAmount;

                        for(int j = 0; j < inDet.InvoiceLinesList.Length; j++)
                        {
                            InvoiceLineDetailType inLine = inDet.InvoiceLinesList[j];

                            // The serial numbers are joined with semicolons, the reverse of the
                            // split used on submission; A1 and B2 give "A1;B2", and no serials
                            // give an empty string.
                            StringBuilder inSerials = new StringBuilder();
                            if (inLine.SerialNumbersList != null)
                            {
                                for (int k = 0; k < inLine.SerialNumbersList.Length; k++)
                                {
                                    if (inSerials.Length != 0)
                                    {
                                        inSerials.Append(";");
                                    }
                                    inSerials.Append(inLine.SerialNumbersList[k]);
                                }
                            }

                            // Each line goes through AddLinhaToFactura with its amounts converted
                            // to double.
                            outFac.AddLinhaToFactura(inLine.ProductClass, inLine.ProductDescription, (double)inLine.Quantity, (double)inLine.TaxBaseTotal, inSerials.ToString());

                        }

                        // The invoices go into the result's own list; the staged invoices in
                        // mFacturas are left untouched.
                        ret.Facturas.Add(outFac);

                    }

                }

            }
            catch (System.Web.Services.Protocols.SoapException sEx)
            {
                // A SOAP fault becomes code -10 with the fault text.
                ret.RetCode = "-10";
                ret.RetDescription = sEx.Message;
            }
            catch (Exception ex)
            {
                // Exceptions other than SOAP faults reach the caller.
                throw ex;
            }


            return ret;
        }

        public TaxFreeReturn TaxFreeRefundQueryByRefundCompany(Boolean Testes, String Empresa_NIF, String SubUser, String Password, String TaxFreeCommCode)
        {

            // The refund query needs only the credentials and the communication code; it does not
            // read the staged invoices.
            Empresa_NIF = MainMod.checkStringParameter(Empresa_NIF);
            SubUser = MainMod.checkStringParameter(SubUser);
            Password = MainMod.checkStringParameter(Password);
            TaxFreeCommCode = MainMod.checkStringParameter(TaxFreeCommCode);

            setServicePointManager();

            // RetOk becomes true only on the success code below.
            var ret = new TaxFreeReturn();
            String URL = "";
            if (Testes)
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:715/TaxFreeServiceImplService";
            }
            else
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:415/TaxFreeServiceImplService";
            }

            // The same certificate requirements apply as for the other service methods.
            X509Certificate2 ATCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, mAtCertSN);
            X509Certificate2 JalridorCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, mJalridorCertSN);

            if (ATCert == null)
            {
                throw new Exception("O certificado da AT não foi encontrado no sistema!");
            }

            if (JalridorCert == null)
            {
                throw new Exception("O certificado da Jalridor não foi encontrado no sistema!");
            }

            var svc = new TaxFreeServiceImplServiceWse();
            svc.Url = URL;

            // Same header credentials and policy as the other service methods.
            string encUser = String.Format("{0}/{1}", Empresa_NIF, SubUser);
            var rqH = new ChangeSoapHeader(ATCert, encUser, Password, "");
            var rqhPol = new Policy(rqH);
            svc.SetPolicy(rqhPol);

            svc.ClientCertificates.Add(JalridorCert);

            try
            {
                RefundQueryResultsType outRef = new RefundQueryResultsType();
 

                // The reply item is either a marker that the refundable amount is not yet defined
                // or the amount itself.
                var outRet = svc.RefundQueryByRefundCompany(Empresa_NIF, TaxFreeCommCode, out outRef);

                ret.RetCode = outRet.ReturnCode;
                ret.RetDescription = outRet.ReturnMessage;
                // Local time at the moment of the reply, not a time sent by the service.
                ret.RetDatetime = DateTime.Now;
                // Only "2007" counts as success; the amount is read only then.
                if (outRet.ReturnCode.Equals("2007"))
                {
                    ret.RetOk = true;

                    // When the amount is not defined, Reembolso_Valor is -1, so -1 serves as the
                    // "no amount" value.
                    if (outRef.Item is RefundQueryResultsTypeRefundableAmountNotDefined)
                    {
                        ret.Reembolso_Valor = -1;
                    } else
                    {
                        // -1 is kept whenever the cast below fails.
                        ret.Reembolso_Valor = -1;
                        // Esta informação vem em decimal
                        try
                        {
                            // The item is unboxed as decimal and then converted to double.
                            // Unboxing succeeds only if the item is exactly a boxed decimal; any
                            // other type throws InvalidCastException, which the empty catch
                            // absorbs, leaving -1.
                            ret.Reembolso_Valor = (double)(decimal)outRef.Item;
                        }
                        catch
                        {

                        }
                    }
                }
                                        

            }
            catch (System.Web.Services.Protocols.SoapException sEx)
            {
                ret.RetCode = "-10";
                ret.RetDescription = sEx.Message;
                ret.RetOk = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return ret;

        }

        public TaxFreeQueryReturn TaxFreeInvoiceRefundQueryByRefundCompany(Boolean Testes, String Empresa_NIF, String SubUser, String Password, String TaxFreeCommCode)
        {

            TaxFreeQueryReturn ret = new TaxFreeQueryReturn();

            return ret;
        }

        // Executa a submissão de certificação em circuito estrangeiro.
        public TaxFreeReturn TaxFreeForeignCertificationSubmission(Boolean Testes, String Empresa_NIF, String SubUser, String Password, String TaxFreeCommCode, String Certification_CountryCode, 
            String Certification_CustomsOffice,         String Certification_Date         )
        {
            // As in the domestic certification, the invoice check runs before normalization and
            // before any network work.
            if (mFacturas.Count == 0)
            {
                throw new Exception("Esta comunicação tem que conter pelo menos uma factura!");
            }

            // Country code, customs office and certification date go through the same
            // normalization as the credentials.
            Empresa_NIF = MainMod.checkStringParameter(Empresa_NIF);
            SubUser = MainMod.checkStringParameter(SubUser);
            Password = MainMod.checkStringParameter(Password);
            TaxFreeCommCode = MainMod.checkStringParameter(TaxFreeCommCode);
            Certification_CountryCode = MainMod.checkStringParameter(Certification_CountryCode);
            Certification_CustomsOffice = MainMod.checkStringParameter(Certification_CustomsOffice);
            Certification_Date = MainMod.checkStringParameter(Certification_Date);


            setServicePointManager();

            // RetOk becomes true only on the success code.
            var ret = new TaxFreeReturn();

            String URL = "";
            if (Testes)
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:715/TaxFreeServiceImplService";
            }
            else
            {
                URL = "https://servicos.portaldasfinancas.gov.pt:415/TaxFreeServiceImplService";
            }

            // The same certificate requirements apply as for the other service methods.
            X509Certificate2 ATCert = MainMod.getCertificado(StoreName.TrustedPeople, StoreLocation.CurrentUser, mAtCertSN);
            X509Certificate2 JalridorCert = MainMod.getCertificado(StoreName.My, StoreLocation.CurrentUser, mJalridorCertSN);

            if (ATCert == null)
            {
                throw new Exception("O certificado da AT não foi encontrado no sistema!");
            }

            if (JalridorCert == null)
            {
                throw new Exception("O certificado da Jalridor não foi encontrado no sistema!");
            }

            var svc = new TaxFreeServiceImplServiceWse();
            svc.Url = URL;

            // Same header credentials and policy as the other service methods.
            string encUser = String.Format("{0}/{1}", Empresa_NIF, SubUser);
            var rqH = new ChangeSoapHeader(ATCert, encUser, Password, "");
            var rqhPol = new Policy(rqH);
            svc.SetPolicy(rqhPol);

            svc.ClientCertificates.Add(JalridorCert);

            try
            {
                // Built inside the try block, so date parse errors here are rethrown as they are,
                // as in the domestic certification.
                CertifiedInvoiceType[] inInvoices = new CertifiedInvoiceType[mFacturas.Count];
                for (int i = 0; i < mFacturas.Count; i++)
                {
                    inInvoices[i] = new CertifiedInvoiceType();
                    inInvoices[i].InvoiceDate = dateTimeFromVBString(mFacturas[i].Data, true, false);

                    // As in the domestic certification, the invoice number is sent when the ATCUD
                    // is blank and the ATCUD otherwise, with ItemElementName naming which one Item
                    // holds.
                    if (mFacturas[i].ATCud.Trim().Length == 0)
                    {
                        inInvoices[i].ItemElementName = ItemChoiceType.InvoiceNo;
                        inInvoices[i].Item = mFacturas[i].Numero;
                    }
                    else
                    {
                        inInvoices[i].ItemElementName = ItemChoiceType.ATCUD;
                        inInvoices[i].Item = mFacturas[i].ATCud;
                    }


                }


                ForeignExportCertificateType inCert = new ForeignExportCertificateType();
                // Unlike the domestic case, the customs office is optional here and is omitted
                // when blank, while the country code is always sent.
                if (Certification_CustomsOffice.Trim().Length > 0)
                {
                    inCert.CustomsOffice = Certification_CustomsOffice;
                }
                inCert.CountryCode = Certification_CountryCode;
                // The date is taken at midnight, and a date after today becomes the current
                // moment.
                inCert.Date = dateTimeFromVBString(Certification_Date, true, true);

                DateTime outDate = DateTime.MinValue;
                Boolean outValid = false;
                // The returned validity flag is not used.
                var outRet = svc.ForeignCertificationSubmission(Empresa_NIF, TaxFreeCommCode, inInvoices, inCert, out outDate, out outValid);

                ret.RetCode = outRet.ReturnCode;
                ret.RetDescription = outRet.ReturnMessage;

                // Only "2004" counts as success, and RetDatetime then holds the date returned by
                // the service.
                if (outRet.ReturnCode.Equals("2004"))
                {
                    ret.RetOk = true;
                    ret.RetDatetime = outDate;
                }

            }
            catch (System.Web.Services.Protocols.SoapException sEx)
            {
                // A SOAP fault becomes code -10 with RetOk false.
                ret.RetCode = "-10";
                ret.RetDescription = sEx.Message;
                ret.RetOk = false;
            }
            catch (Exception ex)
            {
                // Exceptions other than SOAP faults reach the caller.
                throw ex;
            }


            return ret;


        }
        

        #region "interno"

        /// <summary>
        /// Maps the caller's document type to the service's. Only PASSAPORTE and OUTRO have a
        /// match, and any other value, PESQUISATODOS included, falls back to PASSAPORTE.
        /// </summary>
        private IdentityDocTypeType ConverteTipoDocParaEles(taxFreeTipoDocumento inTipoDoc)
        {

            IdentityDocTypeType tr = IdentityDocTypeType.PASSAPORTE;


            if (inTipoDoc == taxFreeTipoDocumento.tfTipoDoc_PASSAPORTE)
            {
                tr = IdentityDocTypeType.PASSAPORTE;
            }
            else if (inTipoDoc == taxFreeTipoDocumento.tfTipoDoc_OUTRO)
            {
                tr = IdentityDocTypeType.OUTRO;
            }

            return tr;

        }

        /// <summary>
        /// Maps the service's document type back. PASSAPORTE and OUTRO map one to one, and any
        /// other value becomes PESQUISATODOS, which callers also use to mean "no filter".
        /// </summary>
        private taxFreeTipoDocumento ConverteTipoDocDeles(IdentityDocTypeType inTipoDoc)
        {

            taxFreeTipoDocumento tr = taxFreeTipoDocumento.tfTipoDoc_PESQUISATODOS;


            if (inTipoDoc == IdentityDocTypeType.PASSAPORTE)
            {
                tr = taxFreeTipoDocumento.tfTipoDoc_PASSAPORTE;
            }
            else if (inTipoDoc == IdentityDocTypeType.OUTRO)
            {
                tr = taxFreeTipoDocumento.tfTipoDoc_OUTRO;
            }

            return tr;

        }

        /// <summary>
        /// Maps the caller's status to the search criterion. An unmatched value, including
        /// PESQUISATODOS, gives COMUNICACAO_REGISTADA, but TaxFreeSearch calls this only when a
        /// status was chosen.
        /// </summary>
        private CurrentStatusCriteriaTypeCurrentStatus ConverteEstadoFactParaEles(taxFreeEstadoFact inEstado)
        {

            CurrentStatusCriteriaTypeCurrentStatus tr = CurrentStatusCriteriaTypeCurrentStatus.COMUNICACAO_REGISTADA;

            if (inEstado == taxFreeEstadoFact.tfEstado_COMUNICACAO_ANULADA)
            {
                tr = CurrentStatusCriteriaTypeCurrentStatus.COMUNICACAO_ANULADA;
            }
            else if (inEstado == taxFreeEstadoFact.tfEstado_COMUNICACAO_REGISTADA)
            {
                tr = CurrentStatusCriteriaTypeCurrentStatus.COMUNICACAO_REGISTADA;
            }
            else if (inEstado == taxFreeEstadoFact.tfEstado_COMUNICACAO_SELECIONADA_PARA_CONTROLO)
            {
                tr = CurrentStatusCriteriaTypeCurrentStatus.COMUNICACAO_SELECIONADA_PARA_CONTROLO;
            }
            else if (inEstado == taxFreeEstadoFact.tfEstado_EXPIRADO_PRAZO_PARA_CERTIFICACAO_DA_FATURA)
            {
                tr = CurrentStatusCriteriaTypeCurrentStatus.EXPIRADO_PRAZO_PARA_CERTIFICACAO_DA_FATURA;
            }
            else if (inEstado == taxFreeEstadoFact.tfEstado_FATURA_CERTIFICADA)
            {
                tr = CurrentStatusCriteriaTypeCurrentStatus.FATURA_CERTIFICADA;
            }
            else if (inEstado == taxFreeEstadoFact.tfEstado_FATURA_DECIDIDA)
            {
                tr = CurrentStatusCriteriaTypeCurrentStatus.FATURA_DECIDIDA;
            }
            else if (inEstado == taxFreeEstadoFact.tfEstado_FATURA_INVALIDADA)
            {
                tr = CurrentStatusCriteriaTypeCurrentStatus.FATURA_INVALIDADA;
            }
            return tr;
        }

        /// <summary>
        /// Maps a criterion status back to the caller's enum, one to one for the seven listed
        /// statuses; anything else becomes PESQUISATODOS.
        /// </summary>
        private taxFreeEstadoFact ConverteEstadoFactDeles(CurrentStatusCriteriaTypeCurrentStatus inEstado)
        {
            taxFreeEstadoFact tr = taxFreeEstadoFact.tfEstado_PESQUISATODOS;

            if (inEstado == CurrentStatusCriteriaTypeCurrentStatus.COMUNICACAO_ANULADA)
            {
                tr = taxFreeEstadoFact.tfEstado_COMUNICACAO_ANULADA;
            }
            else if (inEstado == CurrentStatusCriteriaTypeCurrentStatus.COMUNICACAO_REGISTADA)
            {
                tr = taxFreeEstadoFact.tfEstado_COMUNICACAO_REGISTADA;
            }
            else if (inEstado == CurrentStatusCriteriaTypeCurrentStatus.COMUNICACAO_SELECIONADA_PARA_CONTROLO)
            {
                tr = taxFreeEstadoFact.tfEstado_COMUNICACAO_SELECIONADA_PARA_CONTROLO;
            }
            else if (inEstado == CurrentStatusCriteriaTypeCurrentStatus.EXPIRADO_PRAZO_PARA_CERTIFICACAO_DA_FATURA)
            {
                tr = taxFreeEstadoFact.tfEstado_EXPIRADO_PRAZO_PARA_CERTIFICACAO_DA_FATURA;
            }
            else if (inEstado == CurrentStatusCriteriaTypeCurrentStatus.FATURA_CERTIFICADA)
            {
                tr = taxFreeEstadoFact.tfEstado_FATURA_CERTIFICADA;
            }
            else if (inEstado == CurrentStatusCriteriaTypeCurrentStatus.FATURA_DECIDIDA)
            {
                tr = taxFreeEstadoFact.tfEstado_FATURA_DECIDIDA;
            }
            else if (inEstado == CurrentStatusCriteriaTypeCurrentStatus.FATURA_INVALIDADA)
            {
                tr = taxFreeEstadoFact.tfEstado_FATURA_INVALIDADA;
            }
            return tr;
        }

        // Converte o estado para uma factura.
        private taxFreeEstadoFact ConverteEstadoFactDeles(InvoiceStatusType inEstado)
        {
            taxFreeEstadoFact tr = taxFreeEstadoFact.tfEstado_PESQUISATODOS;

            if (inEstado == InvoiceStatusType.COMUNICACAO_ANULADA)
            {
                tr = taxFreeEstadoFact.tfEstado_COMUNICACAO_ANULADA;
            }
            else if (inEstado == InvoiceStatusType.COMUNICACAO_REGISTADA)
            {
                tr = taxFreeEstadoFact.tfEstado_COMUNICACAO_REGISTADA;
            }
            else if (inEstado == InvoiceStatusType.COMUNICACAO_SELECIONADA_PARA_CONTROLO)
            {
                tr = taxFreeEstadoFact.tfEstado_COMUNICACAO_SELECIONADA_PARA_CONTROLO;
            }
            else if (inEstado == InvoiceStatusType.EXPIRADO_PRAZO_PARA_CERTIFICACAO_DA_FATURA)
            {
                tr = taxFreeEstadoFact.tfEstado_EXPIRADO_PRAZO_PARA_CERTIFICACAO_DA_FATURA;
            }
            else if (inEstado == InvoiceStatusType.FATURA_CERTIFICADA)
            {
                tr = taxFreeEstadoFact.tfEstado_FATURA_CERTIFICADA;
            }
            else if (inEstado == InvoiceStatusType.FATURA_INVALIDADA)
            {
                tr = taxFreeEstadoFact.tfEstado_FATURA_INVALIDADA;
            }

            return tr;
        }
        

        /// <summary>
        /// Reads a date laid out as a four-digit year, then a two-digit month and day at fixed
        /// positions, with the separators not checked. A trimmed length other than 10 gives
        /// DateTime.MinValue, and a null input throws from Trim.
        /// </summary>
        private DateTime dateTimeFromVBString(String dtIn, Boolean setHorasToZero, Boolean controlaToday)
        {
                dtIn = dtIn.Trim();
                if (dtIn.Length != 10)
                {
                    return DateTime.MinValue;
                }

                // Year from positions 0 to 3, month from 5 to 6 and day from 8 to 9; positions 4
                // and 7 are skipped whatever they hold.
                string inY = dtIn.Substring(0, 4);
                string inM = dtIn.Substring(5, 2);
                string inD = dtIn.Substring(8, 2);

                // Int32.Parse throws FormatException on non-digits, so a 10-character string with
                // letters in these positions throws instead of giving MinValue.
                int outY = Int32.Parse(inY);
                int outM = Int32.Parse(inM);
                int outD = Int32.Parse(inD);

                // The default time is the last second of the day, used for the upper bounds of
                // search intervals.
                int outH = 23;
                int outI = 59;
                int outS = 59;

                // With setHorasToZero the time is midnight, used for start bounds, invoice dates,
                // birth dates and certification dates.
                if (setHorasToZero)
                {
                    outH = 0;
                    outI = 0;
                    outS = 0;
                }

                // The constructor throws ArgumentOutOfRangeException for an impossible month or
                // day, such as month 13 or day 31 in a 30-day month.
                DateTime tr = new DateTime(outY, outM, outD, outH, outI, outS);

                if (controlaToday)
                {
                    // With controlaToday, a moment after now is replaced by now; for example,
                    // today's end-of-day bound becomes the current time, and past dates are
                    // unchanged.
                    if (tr > DateTime.Now)
                    {
                        tr = DateTime.Now;
                    }
                }

                return tr;
        }

        /// <summary>
        /// Writes a date as year, month and day joined by hyphens, the layout dateTimeFromVBString
        /// reads back. The time of day is dropped.
        /// </summary>
        private String DateTimeToVBString(DateTime inDate)
        {

            String tr = "";

            // The year is written without padding; month and day go through MainMod.Zerar with
            // width 2 and fill "0".
            String inY = inDate.Year.ToString();
            String inM = MainMod.Zerar(inDate.Month.ToString(),2,"0");
            String inD = MainMod.Zerar(inDate.Day.ToString(),2, "0");

            // The three parts are joined with hyphens, which fall at the separator positions that
            // dateTimeFromVBString skips when the year has four digits.
            tr = String.Format("{0}-{1}-{2}", inY, inM, inD);

            return tr;

        }

        #endregion
    }
}
