/*
 * Plain COM-visible data holders for the results of calls to the AT services and for the VAT
 * summary lines sent with documents. CAtReturn_Sr holds a call's code, its description and the
 * sent and received envelopes. It also owns two lists, of series and of agreements, which callers
 * fill through the returned list references and read back by count and index. cDadosTransp_Ret
 * carries the same code and envelopes, plus the code the AT gave a transport document.
 * DocsResumoIva keeps VAT fields together with ordered order and invoice references built by its
 * Add methods, while cResumoIva_Sr is a flatter, decimal-valued line. None of these types
 * validates, parses or converts what it stores.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CysaDex
{
    /// <summary>
    /// Resultado comum das chamadas de ICAT_Sr: código e descrição do serviço, envelopes, séries e
    /// acordos devolvidos.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7F5443DC-60FA-4000-836C-EA946D027558")]
    public class CAtReturn_Sr : ICAtReturn_Sr
    {
        /// <summary>
        /// Stays 0 until a caller sets it; nothing in this class gives any code value a meaning of
        /// success or failure.
        /// </summary>
        private int mCode;
        /// <summary>
        /// String fields start as empty strings, not null, so an unfilled result returns "" from
        /// each getter unless a caller assigns null explicitly.
        /// </summary>
        private string mDescription = "";
        /// <summary>
        /// Both envelopes keep whatever text the caller stores, with no formatting or size limit
        /// applied here.
        /// </summary>
        private string mEnvelopeSent = "";
        private string mEnvelopeReceived = "";

        public int Code
        {
            get { return mCode; }
            set { mCode = value; }
        }

        public string Description
        {
            get { return mDescription; }
            set { mDescription = value; }
        }

        public string EnvelopeSent
        {
            get { return mEnvelopeSent; }
            set { mEnvelopeSent = value; }
        }

        public string EnvelopeReceived
        {
            get { return mEnvelopeReceived; }
            set { mEnvelopeReceived = value; }
        }

        /// <summary>
        /// Both lists are created with the object and never reassigned, because the matching
        /// properties have no setter. All filling therefore goes through Add on the list reference
        /// those getters return.
        /// </summary>
        private List<CATReturn_InfoSeries> mInfoSeries = new List<CATReturn_InfoSeries>();
        private List<CATReturn_InfoAcordos> mInfoAcordos = new List<CATReturn_InfoAcordos>();

        /// <summary>
        /// Returns the live list, not a copy, so anything added or removed through it shows up at
        /// once in InfoSeriesGetCount and InfoSerieGetInfo.
        /// </summary>
        public List<CATReturn_InfoSeries> InfoSeries
        {
            get { return mInfoSeries; }
        }

        public List<CATReturn_InfoAcordos> InfoAcordos
        {
            get { return mInfoAcordos; }
        }

        /// <summary>
        /// Together with InfoSerieGetInfo this gives an index-based walk over the series. With 3
        /// series added, this returns 3 and the valid indexes are 0, 1 and 2.
        /// </summary>
        public int InfoSeriesGetCount
        {
            get { return mInfoSeries.Count; }
        }

        /// <summary>
        /// The index goes straight to the List indexer, so a negative value or one equal to or
        /// above the count throws ArgumentOutOfRangeException. The stored object itself is
        /// returned, so changing its properties changes the entry inside the list.
        /// </summary>
        public CATReturn_InfoSeries InfoSerieGetInfo(int index)
        {
            return mInfoSeries[index];
        }

        /// <summary>
        /// Reads the same live list that InfoAcordos returns, so it reflects every Add or Clear
        /// made through that reference.
        /// </summary>
        public int InfoAcordosGetCount
        {
            get { return mInfoAcordos.Count; }
        }

        /// <summary>
        /// Same rule as InfoSerieGetInfo: no bounds check of its own, so an index outside 0 to
        /// count minus 1 throws ArgumentOutOfRangeException.
        /// </summary>
        public CATReturn_InfoAcordos InfoAcordosGetInfo(int index)
        {
            return mInfoAcordos[index];
        }
    }

    /// <summary>
    /// AutoDispatch exposes this class to COM clients through late-bound IDispatch. The classes
    /// marked ClassInterfaceType.None are reached instead through the interface they implement.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Guid("FCB214B6-254E-4677-98CB-B3868ECBA654")]
    public class CATReturn_InfoSeries
    {
        // Série como a AT a devolve; os quatro últimos campos só vêm nas séries de autofaturação.
        private string mSerie = "";
        private string mTipoSerie = "";
        private string mClasseDoc = "";
        private string mTipoDoc = "";
        /// <summary>
        /// Sequence numbers are kept as strings, so no numeric range is enforced, and any numeric
        /// comparison needs parsing first.
        /// </summary>
        private string mNumInicialSeq = "";
        private string mNumFinalSeq = "";
        /// <summary>
        /// Each DateTime field here defaults to DateTime.MinValue when never set. A value that was
        /// never filled can only be spotted by comparing against MinValue.
        /// </summary>
        private DateTime mDataInicioPrevUtiliz;
        private string mSeqUltimoDocEmitido = "";
        private string mMeioProcessamento = "";
        private string mNumCertSWFatur = "";
        private string mCodValidacaoSerie = "";
        /// <summary>
        /// Like the other dates, an unset registration date reads as DateTime.MinValue, not as
        /// null.
        /// </summary>
        private DateTime mDataRegisto;
        /// <summary>
        /// Estado, MotivoEstado and Justificacao are free text with no fixed set of allowed values
        /// in this class.
        /// </summary>
        private string mEstado = "";
        private string mMotivoEstado = "";
        private string mJustificacao = "";
        private DateTime mDataEstado;
        private string mNifComunicou = "";
        /// <summary>
        /// These two names also appear on CATReturn_InfoAcordos, but nothing here links a series
        /// object to an agreement object; any match has to be made by comparing the values.
        /// </summary>
        private string mAcordoRegistadoCom = "";
        private string mNifAssociadoAoAcordo = "";
        private string mPaisEstrangeiro = "";
        private string mNomeEstrangeiro = "";

        public string Serie
        {
            get { return mSerie; }
            set { mSerie = value; }
        }

        public string TipoSerie
        {
            get { return mTipoSerie; }
            set { mTipoSerie = value; }
        }

        public string ClasseDoc
        {
            get { return mClasseDoc; }
            set { mClasseDoc = value; }
        }

        public string TipoDoc
        {
            get { return mTipoDoc; }
            set { mTipoDoc = value; }
        }

        public string NumInicialSeq
        {
            get { return mNumInicialSeq; }
            set { mNumInicialSeq = value; }
        }

        public string NumFinalSeq
        {
            get { return mNumFinalSeq; }
            set { mNumFinalSeq = value; }
        }

        public DateTime DataInicioPrevUtiliz
        {
            get { return mDataInicioPrevUtiliz; }
            set { mDataInicioPrevUtiliz = value; }
        }

        public string SeqUltimoDocEmitido
        {
            get { return mSeqUltimoDocEmitido; }
            set { mSeqUltimoDocEmitido = value; }
        }

        public string MeioProcessamento
        {
            get { return mMeioProcessamento; }
            set { mMeioProcessamento = value; }
        }

        public string NumCertSWFatur
        {
            get { return mNumCertSWFatur; }
            set { mNumCertSWFatur = value; }
        }

        public string CodValidacaoSerie
        {
            get { return mCodValidacaoSerie; }
            set { mCodValidacaoSerie = value; }
        }

        public DateTime DataRegisto
        {
            get { return mDataRegisto; }
            set { mDataRegisto = value; }
        }

        public string Estado
        {
            get { return mEstado; }
            set { mEstado = value; }
        }

        public string MotivoEstado
        {
            get { return mMotivoEstado; }
            set { mMotivoEstado = value; }
        }

        public string Justificacao
        {
            get { return mJustificacao; }
            set { mJustificacao = value; }
        }

        public DateTime DataEstado
        {
            get { return mDataEstado; }
            set { mDataEstado = value; }
        }

        public string NifComunicou
        {
            get { return mNifComunicou; }
            set { mNifComunicou = value; }
        }

        public string AcordoRegistadoCom
        {
            get { return mAcordoRegistadoCom; }
            set { mAcordoRegistadoCom = value; }
        }

        public string NifAssociadoAoAcordo
        {
            get { return mNifAssociadoAoAcordo; }
            set { mNifAssociadoAoAcordo = value; }
        }

        public string PaisEstrangeiro
        {
            get { return mPaisEstrangeiro; }
            set { mPaisEstrangeiro = value; }
        }

        public string NomeEstrangeiro
        {
            get { return mNomeEstrangeiro; }
            set { mNomeEstrangeiro = value; }
        }
    }

    /// <summary>
    /// Also AutoDispatch, so COM clients bind to its properties late through IDispatch.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Guid("071B494A-648D-4984-AF4C-C855BFB90836")]
    public class CATReturn_InfoAcordos
    {
        // Acordo prévio de autofaturação; PeriodoAutorizacaoAte fica DateTime.MinValue quando a AT não o indica.
        private string mAcordoRegistadoCom = "";
        private string mNifAdquirente = "";
        private string mNomeAdquirente = "";
        private string mNifAssociadoAoAcordo = "";
        private string mNomeNifAssociadoAoAcordo = "";
        private string mPaisEstrangeiro = "";
        private string mEstado = "";
        /// <summary>
        /// Unlike the end date, nothing marks a missing start date; if never set it is also
        /// DateTime.MinValue.
        /// </summary>
        private DateTime mPeriodoAutorizacaoDe;
        private DateTime mPeriodoAutorizacaoAte;

        public string AcordoRegistadoCom
        {
            get { return mAcordoRegistadoCom; }
            set { mAcordoRegistadoCom = value; }
        }

        public string NifAdquirente
        {
            get { return mNifAdquirente; }
            set { mNifAdquirente = value; }
        }

        public string NomeAdquirente
        {
            get { return mNomeAdquirente; }
            set { mNomeAdquirente = value; }
        }

        public string NifAssociadoAoAcordo
        {
            get { return mNifAssociadoAoAcordo; }
            set { mNifAssociadoAoAcordo = value; }
        }

        public string NomeNifAssociadoAoAcordo
        {
            get { return mNomeNifAssociadoAoAcordo; }
            set { mNomeNifAssociadoAoAcordo = value; }
        }

        public string PaisEstrangeiro
        {
            get { return mPaisEstrangeiro; }
            set { mPaisEstrangeiro = value; }
        }

        public string Estado
        {
            get { return mEstado; }
            set { mEstado = value; }
        }

        public DateTime PeriodoAutorizacaoDe
        {
            get { return mPeriodoAutorizacaoDe; }
            set { mPeriodoAutorizacaoDe = value; }
        }

        public DateTime PeriodoAutorizacaoAte
        {
            get { return mPeriodoAutorizacaoAte; }
            set { mPeriodoAutorizacaoAte = value; }
        }
    }

    /// <summary>
    /// Resultado de RegistaDocTransp2023: código e mensagens da AT, o código que a AT deu ao documento
    /// de transporte (ATDocCodeID) e os envelopes.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Guid("167203C1-31BF-4DF4-8524-10D9B2E4921F")]
    public class cDadosTransp_Ret
    {
        /// <summary>
        /// Mirrors the code, description and envelope fields of CAtReturn_Sr, but this type has no
        /// lists of series or agreements.
        /// </summary>
        private int mCode;
        private string mDescription = "";
        /// <summary>
        /// Held as a string and left as "" until the caller stores the code the AT assigned.
        /// </summary>
        private string mATDocCodeID = "";
        private string mEnvelopeSent = "";
        private string mEnvelopeReceived = "";

        public int Code
        {
            get { return mCode; }
            set { mCode = value; }
        }

        public string Description
        {
            get { return mDescription; }
            set { mDescription = value; }
        }

        public string ATDocCodeID
        {
            get { return mATDocCodeID; }
            set { mATDocCodeID = value; }
        }

        public string EnvelopeSent
        {
            get { return mEnvelopeSent; }
            set { mEnvelopeSent = value; }
        }

        public string EnvelopeReceived
        {
            get { return mEnvelopeReceived; }
            set { mEnvelopeReceived = value; }
        }
    }

    /// <summary>
    /// Linha do resumo de IVA dos documentos 2022, com as referências a encomendas e faturas.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1DC122F4-D0A6-4308-B18E-CB5CB75361D9")]
    public class DocsResumoIva : IDocsResumoIva
    {
        /// <summary>
        /// The amounts in this class are double. cResumoIva_Sr uses decimal for its matching
        /// Incidencia and TaxPercentage, so copying values between the two needs an explicit
        /// conversion.
        /// </summary>
        private string mIvaTabela = "";
        private double mIncidencia;
        /// <summary>
        /// The tax point date is a string and is never parsed, so any date format the caller uses
        /// is kept as given.
        /// </summary>
        private string mTaxPointDate = "";
        private string mTaxCountryRegion = "";
        private string mTaxCode = "";
        private string mTaxExemptionReason = "";
        private double mTaxPercentage;
        private string mTaxType = "";
        private double mValorImposto;
        private string mDebitCreditIndicator = "";
        /// <summary>
        /// Defaults to 0, like every double field here when no value is assigned.
        /// </summary>
        private double mRecibo_DescontoPP;
        /// <summary>
        /// Starts false and is only changed by an explicit assignment.
        /// </summary>
        private bool mAdicionadoNaBase;

        public string IvaTabela
        {
            get { return mIvaTabela; }
            set { mIvaTabela = value; }
        }

        public double Incidencia
        {
            get { return mIncidencia; }
            set { mIncidencia = value; }
        }

        public string TaxPointDate
        {
            get { return mTaxPointDate; }
            set { mTaxPointDate = value; }
        }

        public string TaxCountryRegion
        {
            get { return mTaxCountryRegion; }
            set { mTaxCountryRegion = value; }
        }

        public string TaxCode
        {
            get { return mTaxCode; }
            set { mTaxCode = value; }
        }

        public string TaxExemptionReason
        {
            get { return mTaxExemptionReason; }
            set { mTaxExemptionReason = value; }
        }

        public double TaxPercentage
        {
            get { return mTaxPercentage; }
            set { mTaxPercentage = value; }
        }

        public string TaxType
        {
            get { return mTaxType; }
            set { mTaxType = value; }
        }

        public double ValorImposto
        {
            get { return mValorImposto; }
            set { mValorImposto = value; }
        }

        public string DebitCreditIndicator
        {
            get { return mDebitCreditIndicator; }
            set { mDebitCreditIndicator = value; }
        }

        public double Recibo_DescontoPP
        {
            get { return mRecibo_DescontoPP; }
            set { mRecibo_DescontoPP = value; }
        }

        public bool AdicionadoNaBase
        {
            get { return mAdicionadoNaBase; }
            set { mAdicionadoNaBase = value; }
        }

        /// <summary>
        /// Both reference lists are private and reachable only through the Add, Clear, Get and
        /// GetCount methods below. The list objects themselves are never handed out.
        /// </summary>
        private List<DocsResumoIva_OR> mOrderReferences = new List<DocsResumoIva_OR>();
        private List<DocsResumoIva_IR> mInvoiceReferences = new List<DocsResumoIva_IR>();

        /// <summary>
        /// Each call builds a new DocsResumoIva_OR and appends it. Duplicates are kept and
        /// insertion order is retrieval order: two calls with the same pair give a count of 2, with
        /// the first call at index 0.
        /// </summary>
        public void OrderReferences_Add(string iOriginatingOn, string iOriginatingOn_Date)
        {
            DocsResumoIva_OR orRef = new DocsResumoIva_OR();
            orRef.OriginatingOn = iOriginatingOn;
            orRef.OriginatingOn_Date = iOriginatingOn_Date;
            mOrderReferences.Add(orRef);
        }

        /// <summary>
        /// Empties the order references only; the invoice references and the VAT fields are left as
        /// they were.
        /// </summary>
        public void OrderReferences_Clear()
        {
            mOrderReferences.Clear();
        }

        /// <summary>
        /// The index goes straight to the List indexer, so one outside 0 to count minus 1 throws
        /// ArgumentOutOfRangeException. The stored object is returned, so edits to it change the
        /// list entry.
        /// </summary>
        public DocsResumoIva_OR OrderReferences_Get(int index)
        {
            return mOrderReferences[index];
        }

        /// <summary>
        /// After Clear this is 0; otherwise it equals the number of OrderReferences_Add calls since
        /// the last Clear.
        /// </summary>
        public int OrderReferences_GetCount()
        {
            return mOrderReferences.Count;
        }

        /// <summary>
        /// The invoice number parameter is stored in InvoiceNo and the date in InvoiceDate, both as
        /// plain strings. Repeated calls append, keep duplicates and preserve order, as with
        /// OrderReferences_Add.
        /// </summary>
        public void InvoiceReferences_Add(string Invoice_NumDocAT, string Invoice_Date)
        {
            DocsResumoIva_IR irRef = new DocsResumoIva_IR();
            irRef.InvoiceNo = Invoice_NumDocAT;
            irRef.InvoiceDate = Invoice_Date;
            mInvoiceReferences.Add(irRef);
        }

        /// <summary>
        /// Empties only the invoice references, leaving the order references untouched.
        /// </summary>
        public void InvoiceReferences_Clear()
        {
            mInvoiceReferences.Clear();
        }

        public int InvoiceReferences_GetCount()
        {
            return mInvoiceReferences.Count;
        }

        /// <summary>
        /// Same bounds rule as OrderReferences_Get: an index outside 0 to count minus 1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public DocsResumoIva_IR InvoiceReferences_Get(int index)
        {
            return mInvoiceReferences[index];
        }
    }

    /// <summary>
    /// ClassInterfaceType.None means COM clients see this object only through IDocsResumoIva_OR.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B1B70B9B-6AF2-4903-B37A-7EDD14C0786E")]
    public class DocsResumoIva_OR : IDocsResumoIva_OR
    {
        /// <summary>
        /// Filled by OrderReferences_Add from its two arguments; the date stays a string and is not
        /// validated.
        /// </summary>
        private string mOriginatingOn = "";
        private string mOriginatingOn_Date = "";

        public string OriginatingOn
        {
            get { return mOriginatingOn; }
            set { mOriginatingOn = value; }
        }

        public string OriginatingOn_Date
        {
            get { return mOriginatingOn_Date; }
            set { mOriginatingOn_Date = value; }
        }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C46F2EB2-FC57-4EE3-91F3-A4929BFAF7A4")]
    public class DocsResumoIva_IR : IDocsResumoIva_IR
    {
        /// <summary>
        /// Filled by InvoiceReferences_Add; the number and date are stored as given, with no format
        /// check.
        /// </summary>
        private string mInvoiceNo = "";
        private string mInvoiceDate = "";

        public string InvoiceNo
        {
            get { return mInvoiceNo; }
            set { mInvoiceNo = value; }
        }

        public string InvoiceDate
        {
            get { return mInvoiceDate; }
            set { mInvoiceDate = value; }
        }
    }

    /// <summary>
    /// Linha do resumo de IVA que RegisterInvoice de CAT_Sr envia.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("08955E40-A58A-46CF-B347-62651A871030")]
    public class cResumoIva_Sr : IcResumoIva_Sr
    {
        /// <summary>
        /// Amounts here are decimal, so values assigned from the double fields of DocsResumoIva
        /// need an explicit conversion.
        /// </summary>
        private decimal mIncidencia;
        /// <summary>
        /// Here order references are a single string, not a list as in DocsResumoIva, so any
        /// grouping of several references is up to the caller.
        /// </summary>
        private string mOrderReferences = "";
        private string mTaxCountryRegion = "";
        private string mTaxExemptionReason = "";
        /// <summary>
        /// Stored as given; no range is enforced, so nothing here checks whether a value is a
        /// percentage or a fraction.
        /// </summary>
        private decimal mTaxPercentage;
        private string mTaxType = "";
        /// <summary>
        /// ValorIva is kept separately from Incidencia and TaxPercentage; nothing here computes it
        /// from them or checks that they agree.
        /// </summary>
        private decimal mValorIva;

        public decimal Incidencia
        {
            get { return mIncidencia; }
            set { mIncidencia = value; }
        }

        public string OrderReferences
        {
            get { return mOrderReferences; }
            set { mOrderReferences = value; }
        }

        public string TaxCountryRegion
        {
            get { return mTaxCountryRegion; }
            set { mTaxCountryRegion = value; }
        }

        public string TaxExemptionReason
        {
            get { return mTaxExemptionReason; }
            set { mTaxExemptionReason = value; }
        }

        public decimal TaxPercentage
        {
            get { return mTaxPercentage; }
            set { mTaxPercentage = value; }
        }

        public string TaxType
        {
            get { return mTaxType; }
            set { mTaxType = value; }
        }

        public decimal ValorIva
        {
            get { return mValorIva; }
            set { mValorIva = value; }
        }
    }
}
