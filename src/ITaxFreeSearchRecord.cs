/*
 * Declares the IDispatch contract for one search result record, pinned by its GUID and DispIds so
 * that late-bound clients bind by number.
 */
namespace CysaDex
{
    [System.Runtime.InteropServices.Guid("1A0A73D3-018E-43A2-8164-A5A805A3B6CE")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITaxFreeSearchRecord
    {
        /// <summary>
        /// DispIds are declared in descending order. In a pure dispinterface only the numbers
        /// matter to callers, so declarations can be reordered freely, but renumbering breaks
        /// clients that are already bound.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)] string Identifier { get; set; }
        [System.Runtime.InteropServices.DispId(12)] string TaxFreeCommCode { get; set; }
        [System.Runtime.InteropServices.DispId(11)] System.DateTime TaxFree_DataRegisto { get; set; }
        [System.Runtime.InteropServices.DispId(10)] string Intermediario_NIF { get; set; }
        [System.Runtime.InteropServices.DispId(8)] string DocFt_Numero { get; set; }
        [System.Runtime.InteropServices.DispId(7)] double DocFt_MontanteReembolsavel { get; set; }
        /// <summary>
        /// The enum state crosses IDispatch as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)] taxFreeEstadoFact DocFt_Estado { get; set; }
        [System.Runtime.InteropServices.DispId(5)] System.DateTime DocFt_DataHoraEstado { get; set; }
        [System.Runtime.InteropServices.DispId(4)] string DocFt_ATCud { get; set; }
        [System.Runtime.InteropServices.DispId(3)] taxFreeTipoDocumento Cli_DocId_Tipo { get; set; }
        [System.Runtime.InteropServices.DispId(2)] string Cli_DocId_Pais { get; set; }
        [System.Runtime.InteropServices.DispId(1)] string Cli_DocId_Numero { get; set; }
    }
}
