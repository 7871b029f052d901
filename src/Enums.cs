using System.Runtime.InteropServices;

namespace CysaDex
{
    /// <summary>
    /// Tipo de declaração contabilística que SubmitDeclaracao envia.
    /// </summary>
    [ComVisible(true)]
    public enum decContabTipoDec
    {
        decModelo22 = 0,
        decIES = 1,
        decIVA = 2,
        decGlobalIva = 3
    }

    /// <summary>
    /// Operação pedida a SubmitDeclaracao.
    /// </summary>
    [ComVisible(true)]
    public enum decContabTipoOp
    {
        opValida = 0,
        opSubmete = 1,
        opComprovativoEstado = 2,
        opPaga = 3
    }

    /// <summary>
    /// Modelos das obrigações acessórias, pela ordem de GetListaTipoDeclaracao.
    /// </summary>
    [ComVisible(true)]
    public enum obrigAcessoriasTipoDec
    {
        obrigDMR = 0,
        obrigM30 = 1,
        obrigM04 = 2,
        obrigM10 = 3,
        obrigM39 = 4,
        obrigM25 = 5
    }

    /// <summary>
    /// Situações das declarações, pela ordem de GetListaSitDeclaracao.
    /// </summary>
    [ComVisible(true)]
    public enum obrigAcessorasSitDec
    {
        obrigTodasSit = 0,
        obrigEmPreenchimento = 1,
        obrigComPrePreenchimento = 2,
        obrigSubmetida = 3,
        obrigCerta = 4,
        obrigErrada = 5,
        obrigEmValidacaoCentral = 6,
        obrigPreSubmetida = 7,
        obrigErradaLocal = 8,
        obrigCertaLocal = 9,
        obrigRejeitada = 10
    }

    /// <summary>
    /// Tipo de documento de identificação do cliente tax-free; PESQUISATODOS não filtra.
    /// </summary>
    [ComVisible(true)]
    public enum taxFreeTipoDocumento
    {
        tfTipoDoc_PESQUISATODOS = 0,
        tfTipoDoc_PASSAPORTE = 1,
        tfTipoDoc_OUTRO = 2
    }

    /// <summary>
    /// Estado de uma fatura tax-free; PESQUISATODOS não filtra.
    /// </summary>
    [ComVisible(true)]
    public enum taxFreeEstadoFact
    {
        tfEstado_PESQUISATODOS = 0,
        tfEstado_COMUNICACAO_ANULADA = 1,
        tfEstado_COMUNICACAO_REGISTADA = 2,
        tfEstado_COMUNICACAO_SELECIONADA_PARA_CONTROLO = 3,
        tfEstado_EXPIRADO_PRAZO_PARA_CERTIFICACAO_DA_FATURA = 4,
        tfEstado_FATURA_CERTIFICADA = 5,
        tfEstado_FATURA_DECIDIDA = 6,
        tfEstado_FATURA_INVALIDADA = 7
    }
}
