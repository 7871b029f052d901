/*
 * Declares the IDispatch interface through which COM clients use the tax-free service. Each DispId
 * fixes the number a client dispatches on, so renumbering or reordering breaks clients that bound
 * by number. All nine service calls take Testes, Empresa_NIF, SubUser and Password first and
 * return TaxFreeReturn or TaxFreeQueryReturn. getTaxFreeSearchRecord reads a record by index, and
 * the FacturasComunicar_ members append, count, clear and fetch TaxFreeFactura objects.
 */
namespace CysaDex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface COM (IDispatch) do cTaxFree: os membros públicos da classe, com os DispIds pela
    /// ordem em que a classe os declara.
    /// </summary>
    [System.Runtime.InteropServices.Guid("4064C5D1-E0C4-482B-9EA1-8D582C57AB03")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IcTaxFree {
        [DispId(1)] string ATCertSN { get; set; }
        [DispId(2)] string JalridorCertSN { get; set; }
        [DispId(3)] TaxFreeSearchRecord getTaxFreeSearchRecord(int Index);
        [DispId(4)] TaxFreeReturn TaxFreeSearch(bool Testes, string Empresa_NIF, string SubUser, string Password, string TaxFreeCommCode, string Intermediario_NIF, string DataIni, string DataFim, taxFreeEstadoFact EstadoFactActual, string EstadoFactDataIni, string EstadoFactDataFim, taxFreeTipoDocumento Cli_DocId_Tipo, string Cli_DocId_Numero, string Cli_DocId_PaisEmissor);
        [DispId(5)] void FacturasComunicar_AppendFactura(TaxFreeFactura fac);
        [DispId(6)] int FacturasComunicar_GetCount();
        [DispId(7)] void FacturasComunicar_Clear();
        [DispId(8)] TaxFreeFactura FacturasComunicar_GetFactura(int index);
        [DispId(9)] TaxFreeReturn TaxFreeSubmission(bool Testes, string Empresa_NIF, string SubUser, string Password, string TaxFreeComIdentifier, string Empresa_DesignaComercial, string TaxFree_CommCodeAnterior, string Cli_Nome, taxFreeTipoDocumento Cli_DocId_Tipo, string Cli_DocId_Numero, string Cli_DocId_PaisEmissor, string Cli_PaisResidencia, string Cli_NIF_PT, string Cli_DataNasce, double Reembolso_TotalGarantia, double Reembolso_IvaLiquidado, string Reembolso_Intermediario_NIF);
        /// <summary>
        /// The code argument is spelt TaxFreeComCode here, unlike TaxFreeCommCode elsewhere;
        /// clients passing named arguments through IDispatch must use this exact name.
        /// </summary>
        [DispId(10)] TaxFreeReturn TaxFreeAnnulment(bool Testes, string Empresa_NIF, string SubUser, string Password, string TaxFreeComCode);
        /// <summary>
        /// Takes the client and refund arguments of TaxFreeSubmission in the same order, but puts
        /// Empresa_DesignaComercial before TaxFreeComIdentifier and adds TaxFreeCommCode and
        /// QRCodeContent, so positional callers cannot reuse one argument list for both calls.
        /// </summary>
        [DispId(11)] TaxFreeReturn TaxFreeContingencySubmission(bool Testes, string Empresa_NIF, string SubUser, string Password, string Empresa_DesignaComercial, string TaxFreeComIdentifier, string TaxFreeCommCode, string QRCodeContent, string TaxFree_CommCodeAnterior, string Cli_Nome, taxFreeTipoDocumento Cli_DocId_Tipo, string Cli_DocId_Numero, string Cli_DocId_PaisEmissor, string Cli_PaisResidencia, string Cli_NIF_PT, string Cli_DataNasce, double Reembolso_TotalGarantia, double Reembolso_IvaLiquidado, string Reembolso_Intermediario_NIF);
        [DispId(12)] TaxFreeReturn TaxFreeDomesticCertificationSubmission(bool Testes, string Empresa_NIF, string SubUser, string Password, string TaxFreeCommCode, string Certification_CustomsOffice, string Certification_Date);
        [DispId(13)] TaxFreeQueryReturn TaxFreeComQuery(bool Testes, string Empresa_NIF, string SubUser, string Password, string TaxFreeCommCode);
        /// <summary>
        /// Takes the same arguments as the queries on either side but returns TaxFreeReturn, not
        /// TaxFreeQueryReturn.
        /// </summary>
        [DispId(14)] TaxFreeReturn TaxFreeRefundQueryByRefundCompany(bool Testes, string Empresa_NIF, string SubUser, string Password, string TaxFreeCommCode);
        [DispId(15)] TaxFreeQueryReturn TaxFreeInvoiceRefundQueryByRefundCompany(bool Testes, string Empresa_NIF, string SubUser, string Password, string TaxFreeCommCode);
        /// <summary>
        /// Same as the domestic certification call, plus Certification_CountryCode ahead of the
        /// customs office.
        /// </summary>
        [DispId(16)] TaxFreeReturn TaxFreeForeignCertificationSubmission(bool Testes, string Empresa_NIF, string SubUser, string Password, string TaxFreeCommCode, string Certification_CountryCode, string Certification_CustomsOffice, string Certification_Date);
    }
}
