/*
 * Holds the data carriers that the tax-free calls pass across COM. TaxFreeReturn holds a call's
 * outcome, and TaxFreeQueryReturn holds client, company and refund details plus a list of
 * TaxFreeFactura. Each TaxFreeFactura holds four fixed VAT rate and value slots plus a list of
 * LinhaFactura, and TaxFreeSearchRecord holds one search hit. Every class uses
 * ClassInterfaceType.None, so COM clients see only the members its own interface declares. String
 * fields start as "" and so never reach COM as null unless a setter stores null; other fields
 * start at their type defaults, and setters store what they receive without checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CysaDex
{
    /// <summary>
    /// Only stores values; RetOk, RetCode and RetDescription are independent fields, so nothing
    /// keeps them consistent with each other.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("108D48C6-2940-4EE3-9C40-439C88A61931")]
    public class TaxFreeReturn : ITaxFreeReturn
    {
        private double mReembolso_Valor;
        private string mRetCode = "";
        /// <summary>
        /// Stays DateTime.MinValue until set; there is no separate flag for an unset time.
        /// </summary>
        private System.DateTime mRetDatetime;
        private string mRetDescription = "";
        /// <summary>
        /// Starts at 0 and is not tied to any list in this class; it is only a stored count.
        /// </summary>
        private int mSearch_ResultCount;
        private string mSubmit_QRCodeContent = "";
        private string mSubmit_TaxFreeCommCode = "";
        /// <summary>
        /// False by default, so a TaxFreeReturn that nobody filled in reads as not OK.
        /// </summary>
        private bool mRetOk;

        public double Reembolso_Valor
        {
            get { return mReembolso_Valor; }
            set { mReembolso_Valor = value; }
        }

        public string RetCode
        {
            get { return mRetCode; }
            set { mRetCode = value; }
        }

        public System.DateTime RetDatetime
        {
            get { return mRetDatetime; }
            set { mRetDatetime = value; }
        }

        public string RetDescription
        {
            get { return mRetDescription; }
            set { mRetDescription = value; }
        }

        public int Search_ResultCount
        {
            get { return mSearch_ResultCount; }
            set { mSearch_ResultCount = value; }
        }

        public string Submit_QRCodeContent
        {
            get { return mSubmit_QRCodeContent; }
            set { mSubmit_QRCodeContent = value; }
        }

        public string Submit_TaxFreeCommCode
        {
            get { return mSubmit_TaxFreeCommCode; }
            set { mSubmit_TaxFreeCommCode = value; }
        }

        public bool RetOk
        {
            get { return mRetOk; }
            set { mRetOk = value; }
        }
    }

    /// <summary>
    /// Has no RetOk flag, unlike TaxFreeReturn; besides its own invoice list, RetCode and
    /// RetDescription are the only return fields it stores.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("688C2181-83EE-4332-B1DA-AB09E07DC96F")]
    public class TaxFreeQueryReturn : ITaxFreeQueryReturn
    {
        private string mCli_DataNasce = "";
        private string mCli_DocId_Numero = "";
        private string mCli_DocId_PaisEmissor = "";
        /// <summary>
        /// Defaults to 0, which is tfTipoDoc_PESQUISATODOS rather than a real document type, until
        /// set.
        /// </summary>
        private taxFreeTipoDocumento mCli_DocId_Tipo;
        private string mCli_NIF_PT = "";
        private string mCli_Nome = "";
        private string mCli_PaisResidencia = "";
        private string mEmpresa_DesignaComercial = "";
        private string mEmpresa_NIF = "";
        private string mQRCodeContent = "";
        /// <summary>
        /// Kept as text rather than a boolean; no parsing happens here.
        /// </summary>
        private string mReembolso_Intermediario_Autoriza = "";
        private string mReembolso_Intermediario_NIF = "";
        /// <summary>
        /// Amounts are doubles stored as given; this class does no rounding.
        /// </summary>
        private double mReembolso_IvaLiquidado;
        private double mReembolso_TotalGarantia;
        /// <summary>
        /// DateTime.MinValue until set.
        /// </summary>
        private System.DateTime mRegDatetime;
        private string mRetCode = "";
        private string mRetDescription = "";
        private string mTaxFreeComIdentifier = "";
        private string mTaxFreeCommCodeAnterior = "";

        public string Cli_DataNasce
        {
            get { return mCli_DataNasce; }
            set { mCli_DataNasce = value; }
        }

        public string Cli_DocId_Numero
        {
            get { return mCli_DocId_Numero; }
            set { mCli_DocId_Numero = value; }
        }

        public string Cli_DocId_PaisEmissor
        {
            get { return mCli_DocId_PaisEmissor; }
            set { mCli_DocId_PaisEmissor = value; }
        }

        public taxFreeTipoDocumento Cli_DocId_Tipo
        {
            get { return mCli_DocId_Tipo; }
            set { mCli_DocId_Tipo = value; }
        }

        public string Cli_NIF_PT
        {
            get { return mCli_NIF_PT; }
            set { mCli_NIF_PT = value; }
        }

        public string Cli_Nome
        {
            get { return mCli_Nome; }
            set { mCli_Nome = value; }
        }

        public string Cli_PaisResidencia
        {
            get { return mCli_PaisResidencia; }
            set { mCli_PaisResidencia = value; }
        }

        public string Empresa_DesignaComercial
        {
            get { return mEmpresa_DesignaComercial; }
            set { mEmpresa_DesignaComercial = value; }
        }

        public string Empresa_NIF
        {
            get { return mEmpresa_NIF; }
            set { mEmpresa_NIF = value; }
        }

        public string QRCodeContent
        {
            get { return mQRCodeContent; }
            set { mQRCodeContent = value; }
        }

        public string Reembolso_Intermediario_Autoriza
        {
            get { return mReembolso_Intermediario_Autoriza; }
            set { mReembolso_Intermediario_Autoriza = value; }
        }

        public string Reembolso_Intermediario_NIF
        {
            get { return mReembolso_Intermediario_NIF; }
            set { mReembolso_Intermediario_NIF = value; }
        }

        public double Reembolso_IvaLiquidado
        {
            get { return mReembolso_IvaLiquidado; }
            set { mReembolso_IvaLiquidado = value; }
        }

        public double Reembolso_TotalGarantia
        {
            get { return mReembolso_TotalGarantia; }
            set { mReembolso_TotalGarantia = value; }
        }

        public System.DateTime RegDatetime
        {
            get { return mRegDatetime; }
            set { mRegDatetime = value; }
        }

        public string RetCode
        {
            get { return mRetCode; }
            set { mRetCode = value; }
        }

        public string RetDescription
        {
            get { return mRetDescription; }
            set { mRetDescription = value; }
        }

        public string TaxFreeComIdentifier
        {
            get { return mTaxFreeComIdentifier; }
            set { mTaxFreeComIdentifier = value; }
        }

        public string TaxFreeCommCodeAnterior
        {
            get { return mTaxFreeCommCodeAnterior; }
            set { mTaxFreeCommCodeAnterior = value; }
        }

        /// <summary>
        /// Created with the object and never replaced, because Facturas has no setter, so it is
        /// never null; its getter hands out the live list, and any change made through it changes
        /// this object.
        /// </summary>
        private List<TaxFreeFactura> mFacturas = new List<TaxFreeFactura>();

        public List<TaxFreeFactura> Facturas
        {
            get { return mFacturas; }
        }

        /// <summary>
        /// Zero-based: valid indexes are 0 to Fact_NumFac - 1, and anything else makes List throw
        /// ArgumentOutOfRangeException, which COM clients receive as an error. With 3 invoices,
        /// index 3 throws.
        /// </summary>
        public TaxFreeFactura Fact_GetFactura(int index)
        {
            return mFacturas[index];
        }

        /// <summary>
        /// Read live from the list, so it follows any change made through Facturas.
        /// </summary>
        public int Fact_NumFac
        {
            get { return mFacturas.Count; }
        }
    }

    /// <summary>
    /// One invoice; the Iva1 to Iva4 pairs are fixed slots, so an invoice with fewer rates leaves
    /// the remaining slots at 0.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("60F3BE4B-070A-4005-B3D0-91BB33C84834")]
    public class TaxFreeFactura : ITaxFreeFactura
    {
        private string mATCud = "";
        /// <summary>
        /// The date stays a string; nothing here checks or converts its format.
        /// </summary>
        private string mData = "";
        private double mDoc_Total;
        private string mHashTerm = "";
        private double mIva1_Taxa;
        private double mIva1_Val;
        private double mIva2_Taxa;
        private double mIva2_Val;
        private double mIva3_Taxa;
        private double mIva3_Val;
        private double mIva4_Taxa;
        private double mIva4_Val;
        /// <summary>
        /// Stored independently of Doc_Total and the VAT values; nothing here derives it from them
        /// or checks it against them.
        /// </summary>
        private double mMontante_Restituir;
        private string mNumero = "";
        private string mSAFT_TipoDoc = "";

        public string ATCud
        {
            get { return mATCud; }
            set { mATCud = value; }
        }

        public string Data
        {
            get { return mData; }
            set { mData = value; }
        }

        public double Doc_Total
        {
            get { return mDoc_Total; }
            set { mDoc_Total = value; }
        }

        public string HashTerm
        {
            get { return mHashTerm; }
            set { mHashTerm = value; }
        }

        public double Iva1_Taxa
        {
            get { return mIva1_Taxa; }
            set { mIva1_Taxa = value; }
        }

        public double Iva1_Val
        {
            get { return mIva1_Val; }
            set { mIva1_Val = value; }
        }

        public double Iva2_Taxa
        {
            get { return mIva2_Taxa; }
            set { mIva2_Taxa = value; }
        }

        public double Iva2_Val
        {
            get { return mIva2_Val; }
            set { mIva2_Val = value; }
        }

        public double Iva3_Taxa
        {
            get { return mIva3_Taxa; }
            set { mIva3_Taxa = value; }
        }

        public double Iva3_Val
        {
            get { return mIva3_Val; }
            set { mIva3_Val = value; }
        }

        public double Iva4_Taxa
        {
            get { return mIva4_Taxa; }
            set { mIva4_Taxa = value; }
        }

        public double Iva4_Val
        {
            get { return mIva4_Val; }
            set { mIva4_Val = value; }
        }

        public double Montante_Restituir
        {
            get { return mMontante_Restituir; }
            set { mMontante_Restituir = value; }
        }

        public string Numero
        {
            get { return mNumero; }
            set { mNumero = value; }
        }

        public string SAFT_TipoDoc
        {
            get { return mSAFT_TipoDoc; }
            set { mSAFT_TipoDoc = value; }
        }

        /// <summary>
        /// Same ownership as the invoice list: created with the invoice, has no setter, and is
        /// handed out live by Linhas.
        /// </summary>
        private List<LinhaFactura> mLinhas = new List<LinhaFactura>();

        public List<LinhaFactura> Linhas
        {
            get { return mLinhas; }
        }

        /// <summary>
        /// Builds a new LinhaFactura from the five arguments and appends it, so lines keep the
        /// order they were added in; nothing is validated, duplicates are kept, and a null string
        /// argument replaces the line's "" default.
        /// </summary>
        public void AddLinhaToFactura(string iClasseProduto, string iDescricaoProduto, double iQuantidade, double iValSujeitoIVA, string iListaNumSerie)
        {
            LinhaFactura linha = new LinhaFactura();
            linha.Pro_Classe = iClasseProduto;
            linha.Pro_Descricao = iDescricaoProduto;
            linha.Pro_Quantidade = iQuantidade;
            linha.Pro_ValSujeitoIVA = iValSujeitoIVA;
            linha.Pro_ListaNumSerie = iListaNumSerie;
            mLinhas.Add(linha);
        }

        /// <summary>
        /// Zero-based like Fact_GetFactura: 0 is the first line added, and an index of
        /// getLinhasCount() or above throws ArgumentOutOfRangeException.
        /// </summary>
        public LinhaFactura getLinhaFactura(int index)
        {
            return mLinhas[index];
        }

        /// <summary>
        /// Same value as Linhas.Count.
        /// </summary>
        public int getLinhasCount()
        {
            return mLinhas.Count;
        }
    }

    /// <summary>
    /// One invoice line; in this file only AddLinhaToFactura fills it, and every field can also be
    /// set directly.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("61B9F0F4-7734-4423-A228-7F4630C7F001")]
    public class LinhaFactura : ILinhaFactura
    {
        private string mPro_Classe = "";
        private string mPro_Descricao = "";
        /// <summary>
        /// Serial numbers are kept as a single string; no splitting or format is applied here.
        /// </summary>
        private string mPro_ListaNumSerie = "";
        /// <summary>
        /// Quantity is a double, so fractional quantities are accepted as they come.
        /// </summary>
        private double mPro_Quantidade;
        private double mPro_ValSujeitoIVA;

        public string Pro_Classe
        {
            get { return mPro_Classe; }
            set { mPro_Classe = value; }
        }

        public string Pro_Descricao
        {
            get { return mPro_Descricao; }
            set { mPro_Descricao = value; }
        }

        public string Pro_ListaNumSerie
        {
            get { return mPro_ListaNumSerie; }
            set { mPro_ListaNumSerie = value; }
        }

        public double Pro_Quantidade
        {
            get { return mPro_Quantidade; }
            set { mPro_Quantidade = value; }
        }

        public double Pro_ValSujeitoIVA
        {
            get { return mPro_ValSujeitoIVA; }
            set { mPro_ValSujeitoIVA = value; }
        }
    }

    /// <summary>
    /// One row of a tax-free search; the fields are only stored and read back, with no checks
    /// between them.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D7A73BEA-C5A7-4782-A28B-5AA22F991D64")]
    public class TaxFreeSearchRecord : ITaxFreeSearchRecord
    {
        private string mIdentifier = "";
        private string mTaxFreeCommCode = "";
        private System.DateTime mTaxFree_DataRegisto;
        private string mIntermediario_NIF = "";
        private string mDocFt_Numero = "";
        private double mDocFt_MontanteReembolsavel;
        /// <summary>
        /// Defaults to 0, tfEstado_PESQUISATODOS, which is the no-filter value rather than a real
        /// state, until set.
        /// </summary>
        private taxFreeEstadoFact mDocFt_Estado;
        /// <summary>
        /// DateTime.MinValue until set, like TaxFree_DataRegisto.
        /// </summary>
        private System.DateTime mDocFt_DataHoraEstado;
        private string mDocFt_ATCud = "";
        /// <summary>
        /// Also defaults to tfTipoDoc_PESQUISATODOS until set.
        /// </summary>
        private taxFreeTipoDocumento mCli_DocId_Tipo;
        /// <summary>
        /// Named Cli_DocId_Pais here, while the query return and the calls use
        /// Cli_DocId_PaisEmissor.
        /// </summary>
        private string mCli_DocId_Pais = "";
        private string mCli_DocId_Numero = "";

        public string Identifier
        {
            get { return mIdentifier; }
            set { mIdentifier = value; }
        }

        public string TaxFreeCommCode
        {
            get { return mTaxFreeCommCode; }
            set { mTaxFreeCommCode = value; }
        }

        public System.DateTime TaxFree_DataRegisto
        {
            get { return mTaxFree_DataRegisto; }
            set { mTaxFree_DataRegisto = value; }
        }

        public string Intermediario_NIF
        {
            get { return mIntermediario_NIF; }
            set { mIntermediario_NIF = value; }
        }

        public string DocFt_Numero
        {
            get { return mDocFt_Numero; }
            set { mDocFt_Numero = value; }
        }

        public double DocFt_MontanteReembolsavel
        {
            get { return mDocFt_MontanteReembolsavel; }
            set { mDocFt_MontanteReembolsavel = value; }
        }

        public taxFreeEstadoFact DocFt_Estado
        {
            get { return mDocFt_Estado; }
            set { mDocFt_Estado = value; }
        }

        public System.DateTime DocFt_DataHoraEstado
        {
            get { return mDocFt_DataHoraEstado; }
            set { mDocFt_DataHoraEstado = value; }
        }

        public string DocFt_ATCud
        {
            get { return mDocFt_ATCud; }
            set { mDocFt_ATCud = value; }
        }

        public taxFreeTipoDocumento Cli_DocId_Tipo
        {
            get { return mCli_DocId_Tipo; }
            set { mCli_DocId_Tipo = value; }
        }

        public string Cli_DocId_Pais
        {
            get { return mCli_DocId_Pais; }
            set { mCli_DocId_Pais = value; }
        }

        public string Cli_DocId_Numero
        {
            get { return mCli_DocId_Numero; }
            set { mCli_DocId_Numero = value; }
        }
    }
}
