/*
 * Carries one error or alert entry as nine string properties and serves as the element type of the
 * error and alert lists in cObrigAcessoriasConsultaDecl and cObrigAcessoriasResult. Both
 * constructors leave every property non-null. The parameterised one turns each null argument into
 * "", and the parameterless one, which COM requires to create the object, sets all nine to "".
 */
using System;

using System.EnterpriseServices;
using System.Runtime.InteropServices;

namespace CysaDex
{
  [ComVisible(true)]
  [ComSourceInterfaces(typeof(icObrigAcessorias_Events))]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("25B7F132-0936-4C1F-A057-4BFA001C0A8D")]
  public class cObrigAcessoriasErroAlert : icObrigAcessoriasErroAlert
  {
    /// <summary>
    /// These are auto-properties with public setters, so the non-null guarantee covers construction
    /// only; a later assignment can still store null.
    /// </summary>
    public string Codigo { get; set; }
    public string Anexo { get; set; }
    public string Campo { get; set; }
    public string Linha { get; set; }
    public string FiCol { get; set; }
    public string FiLinha { get; set; }
    public string Mensagem { get; set; }
    public string Quadro { get; set; }
    public string Tabela { get; set; }

    public cObrigAcessoriasErroAlert(
      string iCodigo,
      string iAnexo,
      string iCampo,
      string iLinha,
      string iFiCol,
      string iFiLinha,
      string iMensagem,
      string iQuadro,
      string iTabela
      )
    {
      // Each null argument is replaced individually, so new cObrigAcessoriasErroAlert(null, "x",
      // ...) yields Codigo "" and Anexo "x".
      if (iCodigo == null) iCodigo = "";
      if (iAnexo == null) iAnexo = "";
      if (iCampo == null) iCampo = "";
      if (iLinha == null) iLinha = "";
      if (iFiCol == null) iFiCol = "";
      if (iFiLinha == null) iFiLinha = "";
      if (iMensagem == null) iMensagem = "";
      if (iQuadro == null) iQuadro = "";
      if (iTabela == null) iTabela = "";

      this.Codigo = iCodigo;
      this.Anexo = iAnexo;
      this.Campo = iCampo;
      this.Linha = iLinha;
      this.FiCol = iFiCol;
      this.FiLinha = iFiLinha;
      this.Mensagem = iMensagem;
      this.Quadro = iQuadro;
      this.Tabela = iTabela;
    }

    public cObrigAcessoriasErroAlert()
    {
      this.Codigo = "";
      this.Anexo = "";
      this.Campo = "";
      this.Linha = "";
      this.FiCol = "";
      this.FiLinha = "";
      this.Mensagem = "";
      this.Quadro = "";
      this.Tabela = "";
    }
  }
}
