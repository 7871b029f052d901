/*
 * Holds one record of twelve string values for COM clients, together with a list of
 * cObrigAcessoriasErroAlert entries. Every string field starts as "", so a getter returns an empty
 * string rather than null until a setter runs. Code in the same assembly fills mErros directly,
 * and COM clients read it back through getErrosCount and getErro with a zero-based index.
 * cObrigAcessoriasResult gathers instances of this class in its mDeclaracoes list.
 */
using System;
using System.Collections.Generic;

using System.EnterpriseServices;
using System.Runtime.InteropServices;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Messaging;

namespace CysaDex
{
  /// <summary>
  /// ClassInterfaceType.None exposes members to COM only through icObrigAcessoriasConsultaDecl. The
  /// fixed Guid keeps the class ID stable across builds, so changing it breaks clients registered
  /// against the old ID.
  /// </summary>
  [ComVisible(true)]
  [ComSourceInterfaces(typeof(icObrigAcessorias_Events))]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("39A80DA6-6EF1-4540-B9B7-77275B39F33D")]
  public class cObrigAcessoriasConsultaDecl : icObrigAcessoriasConsultaDecl
  {
    /// <summary>
    /// The setters perform no checks, so assigning null stores null and the empty-string default no
    /// longer holds.
    /// </summary>
    private string mIdDeclaracao = "";
    private string mNomeFicheiro = "";
    private string mAno = "";
    private string mMes = "";
    private string mDataSubmissao = "";
    private string mSitCodigo = "";
    private string mSitDesc = "";
    private string mSitData = "";
    private string mModoEntrega = "";
    private string mTamanhoFicheiro = "";
    private string mNifCC = "";
    private string mNomeCC = "";

    /// <summary>
    /// Internal, so only this assembly can add entries. COM callers see the list solely through
    /// getErrosCount and getErro.
    /// </summary>
    internal List<cObrigAcessoriasErroAlert> mErros = new List<cObrigAcessoriasErroAlert>();


    public cObrigAcessoriasConsultaDecl()
    {
    }

    public string IdDeclaracao
    {
      get
      {
        return mIdDeclaracao;
      }
      set
      {
        mIdDeclaracao = value;
      }
    }

    public string NomeFicheiro
    {
      get
      {
        return mNomeFicheiro;
      }
      set
      {
        mNomeFicheiro = value;
      }
    }

    public string Ano
    {
      get
      {
        return mAno;
      }
      set
      {
        mAno = value;
      }
    }

    public string Mes
    {
      get
      {
        return mMes;
      }
      set
      {
        mMes = value;
      }
    }

    public string DataSubmissao
    {
      get
      {
        return mDataSubmissao;
      }
      set
      {
        mDataSubmissao = value;
      }
    }

    public string SitCodigo
    {
      get
      {
        return mSitCodigo;
      }
      set
      {
        mSitCodigo = value;
      }
    }

    public string SitDesc
    {
      get
      {
        return mSitDesc;
      }
      set
      {
        mSitDesc = value;
      }
    }

    public string SitData
    {
      get
      {
        return mSitData;
      }
      set
      {
        mSitData = value;
      }
    }

    public string ModoEntrega
    {
      get
      {
        return mModoEntrega;
      }
      set
      {
        mModoEntrega = value;
      }
    }

    public string TamanhoFicheiro
    {
      get
      {
        return mTamanhoFicheiro;
      }
      set
      {
        mTamanhoFicheiro = value;
      }
    }

    public string NifCC
    {
      get
      {
        return mNifCC;
      }
      set
      {
        mNifCC = value;
      }
    }

    public string NomeCC
    {
      get
      {
        return mNomeCC;
      }
      set
      {
        mNomeCC = value;
      }
    }

    public int getErrosCount()
    {
      return mErros.Count;
    }

    /// <summary>
    /// Passes index straight to the List indexer, so the valid range is 0 to getErrosCount() - 1.
    /// Any other value throws ArgumentOutOfRangeException, which a COM caller receives as a failed
    /// HRESULT.
    /// </summary>
    public cObrigAcessoriasErroAlert getErro(int index)
    {
      return mErros[index];
    }

  }

}
