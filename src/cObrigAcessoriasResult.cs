/*
 * Gathers the result of one operation for COM clients: an int code and a message, internal lists
 * of errors, alerts and cObrigAcessoriasConsultaDecl records, two bool flags, and a set of strings
 * plus one double. Code in this assembly adds to the lists directly, and COM clients read them
 * through count and index method pairs. All fields start at 0, "", false or an empty list, so an
 * unfilled result reads as empty rather than null.
 */
using System;
using System.Collections.Generic;

using System.EnterpriseServices;
using System.Runtime.InteropServices;

namespace CysaDex
{
  [ComVisible(true)]
  [ComSourceInterfaces(typeof(icObrigAcessorias_Events))]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("4233912A-584E-4750-8C38-7A44261E3A78")]
  public class cObrigAcessoriasResult : icObrigAcessoriasResult
  {
    private int mCodigo = 0;
    private string mMensagem = "";
    
    /// <summary>
    /// Both lists hold the same element type; only the field an entry is added to decides whether
    /// getErro or getAlerta returns it.
    /// </summary>
    internal List<cObrigAcessoriasErroAlert> mErros = new List<cObrigAcessoriasErroAlert>();
    internal List<cObrigAcessoriasErroAlert> mAlertas = new List<cObrigAcessoriasErroAlert>();

    /// <summary>
    /// Read through getDeclaracoes and getDeclaracoesCount. Each element carries its own separate
    /// error list.
    /// </summary>
    internal List<cObrigAcessoriasConsultaDecl> mDeclaracoes = new List<cObrigAcessoriasConsultaDecl>();

    /// <summary>
    /// These flags are stored independently of mErros and mAlertas; nothing here derives them from
    /// the list counts, so whoever fills the result must set them.
    /// </summary>
    private bool mTemMaisErros = false;
    private bool mTemMaisAlertas = false;

    private string mSubmeteID = "";
    private string mSubmeteData = "";
    /// <summary>
    /// This is an int, whereas cObrigAcessoriasConsultaDecl.Mes is a string.
    /// </summary>
    private int mMes = 0;

    /// <summary>
    /// Exposed through the property named Entrega_Pag_TempFile rather than a name matching this
    /// field.
    /// </summary>
    private string mComprovativoTempFileName = "";

    private string mDadosPag_Entidade = "";
    private string mDadosPag_Referencia = "";
    /// <summary>
    /// Stored as a double, so an amount such as 0.1 is held as the nearest binary value, not an
    /// exact decimal.
    /// </summary>
    private double mDadosPag_Montante = 0;
    private string mDadosPag_NIF = "";
    private string mDadosPag_Periodo = "";
    private string mDadosPag_DataLimite = "";

    public cObrigAcessoriasResult()
    {

    }

    public int Codigo
    {
      get
      {
        return mCodigo;
      }

      set
      {
        mCodigo = value;
      }
    }

    public string Mensagem
    {
      get
      {
        return mMensagem;
      }
      set
      {
        mMensagem = value;
      }
    }

    public int getAlertasCount()
    {
      return mAlertas.Count;
    }

    /// <summary>
    /// The index must be between 0 and getAlertasCount() - 1, or the List indexer throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public cObrigAcessoriasErroAlert getAlerta(int index)
    {
      return mAlertas[index];
    }

    public int getErrosCount()
    {
      return mErros.Count;
    }

    public cObrigAcessoriasErroAlert getErro(int index)
    {
      return mErros[index];
    }

    public bool TemMaisErros
    {
      get
      {
        return mTemMaisErros;
      }

      set
      {
        mTemMaisErros = value;
      }
    }

    public bool TemMaisAlertas
    {
      get
      {
        return mTemMaisAlertas;
      }

      set
      {
        mTemMaisAlertas = value;
      }
    }

    public string SubmeteID
    {
      get
      {
        return mSubmeteID;
      }
      set
      {
        mSubmeteID = value;
      }
    }

    public string SubmeteData
    {
      get
      {
        return mSubmeteData;
      }
      set
      {
        mSubmeteData = value;
      }
    }

    public int Mes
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

    /// <summary>
    /// This getter comes before its count method, but a caller should still read
    /// getDeclaracoesCount first; with an empty list, index 0 already throws.
    /// </summary>
    public cObrigAcessoriasConsultaDecl getDeclaracoes(int index)
    {
      return mDeclaracoes[index];
    }

    public int getDeclaracoesCount()
    {
      return mDeclaracoes.Count;
    }

    public string Entrega_Pag_TempFile
    {
      get
      {
        return mComprovativoTempFileName;
      }
      set
      {
        mComprovativoTempFileName = value;
      }
    }

    public string DadosPag_Entidade
    {
      get
      {
        return mDadosPag_Entidade;
      }
      set
      {
        mDadosPag_Entidade = value;
      }
    }

    public string DadosPag_Referencia
    {
      get
      {
        return mDadosPag_Referencia;
      }
      set
      {
        mDadosPag_Referencia = value;
      }
    }

    public double DadosPag_Montante
    {
      get
      {
        return mDadosPag_Montante;
      }
      set
      {
        mDadosPag_Montante = value;
      }
    }

    public string DadosPag_NIF
    {
      get
      {
        return mDadosPag_NIF;
      }
      set
      {
        mDadosPag_NIF = value;
      }
    }

    public string DadosPag_Periodo
    {
      get
      {
        return mDadosPag_Periodo;
      }
      set
      {
        mDadosPag_Periodo = value;
      }
    }

    public string DadosPag_DataLimite
    {
      get
      {
        return mDadosPag_DataLimite;
      }
      set
      {
        mDadosPag_DataLimite = value;
      }
    }

  }

}
