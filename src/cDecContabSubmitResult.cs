using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CysaDex
{
    /// <summary>
    /// COM-visible result of one declaration submission; ClassInterface None means COM clients
    /// reach members only through IcDecContabSubmitResult, so new public members must also be added
    /// there to be visible.
    /// </summary>
    [
    Guid("117C3E3F-3625-423A-9CE5-49B8CF7BD232"),
    ComVisible(true),
    ClassInterface(ClassInterfaceType.None),
    ComSourceInterfaces(typeof(cDecContabSubmit_Events))
    ]
    public class cDecContabSubmitResult : IcDecContabSubmitResult
    {
        //private
        private int mBaseErrorCode = 0;
        private String mBaseErrorDesc = "";
        /// <summary>
        /// Starts at -1 so a result that was never filled in reads as an error until processing
        /// sets 0 or 1.
        /// </summary>
        private int mResultCode = -1;
        private String mResultMessage = "";
        /// <summary>
        /// MinValue marks that no submission date was recorded, unlike the payment dates, which
        /// default to 1900-01-01.
        /// </summary>
        private DateTime mSubmitDateTime = DateTime.MinValue;
        private String mSubmitPeriodo = "";
        private String mSubmitEstado = "";
        private String mSubmitDeclID = "";
        /// <summary>
        /// Contributors, alerts and errors are only ever appended; the index getters below expose
        /// them to COM instead of the List itself.
        /// </summary>
        private List<cDecContabSubmitContrib> mContribs = new List<cDecContabSubmitContrib>();
        private String mSubmitDadosPaga_Ref = "";
        private double mSubmitDadosPaga_Valor = 0;
        /// <summary>
        /// 1900-01-01 stands for "no date" here; callers should compare against it rather than
        /// against DateTime.MinValue.
        /// </summary>
        private DateTime mSubmitDadosPaga_DataLimitePag = new DateTime(1900,1,1);
        private DateTime mSubmitDadosPaga_DataDebito = new DateTime(1900,1,1);
        private Boolean mAlertasTemMais = false;
        /// <summary>
        /// Alerts and errors are kept apart so a caller can tell warnings (ResultCode 1) from
        /// failures.
        /// </summary>
        private List<cDecContabSubmitAlertasErros> mAlertas = new List<cDecContabSubmitAlertasErros>();
        private Boolean mErrosTemMais = false;
        private List<cDecContabSubmitAlertasErros> mErros = new List<cDecContabSubmitAlertasErros>();
        private String mOutputFileName = "";

        /// <summary>
        /// No null or duplicate check, so whatever is passed is stored and counted as given.
        /// </summary>
        public void AddAlerta(cDecContabSubmitAlertasErros alerta) {
            mAlertas.Add(alerta);
        }

        public void AddErro(cDecContabSubmitAlertasErros erro) {
            mErros.Add(erro);
        }

        public void AddContrib(cDecContabSubmitContrib contrib) {
            mContribs.Add(contrib);
        }

          //BaseErrorCode - código (num) do erro que originou o status -1 (sem conexão, user e pwd inválidos, etc.)
        public int BaseErrorCode
        {
            get { return mBaseErrorCode; }
            set { mBaseErrorCode = value; }
        }

          //BaseErrorDesc - descrição textual do erro que originou o status -1 (sem conexão, user e pwd inválidos, etc.)
        public String BaseErrorDesc
        {
            get { return mBaseErrorDesc; }
            set { mBaseErrorDesc = value; }
        }

          //-1 - erro devolvido pelo processamento, 0 - submissão OK e 1 - submissão com avisos
        public int ResultCode
        {
            get { return mResultCode; }
            set { mResultCode = value; }
        }

          //mensagem dizendo se está OK, se tem avisos (pode incluir se os avisos são bloqueantes, ou seja, se impedem o pagamento)
        public String ResultMessage
        {
            get { return mResultMessage; }
            set { mResultMessage = value; }
        }

          // SubmitDateTime - data / hora da declaração
        public DateTime SubmitDateTime
        {
            get { return mSubmitDateTime; }
            set { mSubmitDateTime = value; }
        }

          // SubmitPeriodo - período da submissão
        public String SubmitPeriodo
        {
            get { return mSubmitPeriodo; }
            set { mSubmitPeriodo = value; }
        }

          //SubmitEstado - estado IES da submissão (G - gerada, V - validada, S - submetida, E - erro)
        public String SubmitEstado
        {
            get { return mSubmitEstado; }
            set { mSubmitEstado = value; }
        }

          //SubmitDeclId - Identificador da declaração submetida
        public String SubmitDeclID
        {
            get { return mSubmitDeclID; }
            set { mSubmitDeclID = value; }
        }

          // Informação relativa ao pagamento da liquidação
          // SubmitDadosPaga_Ref - Referência de Pagamento
        public String SubmitDadosPaga_Ref
        {
            get { return mSubmitDadosPaga_Ref; }
            set { mSubmitDadosPaga_Ref = value; }
        }

          // SubmitDadosPaga_Valor - Valor a Pagar
        public double SubmitDadosPaga_Valor
        {
            get { return mSubmitDadosPaga_Valor; }
            set { mSubmitDadosPaga_Valor = value; }
        }

            // SubmitDadosPaga_DataLimitePag - Data Limite de Pagamento
        public DateTime SubmitDadosPaga_DataLimitePag
        {
            get { return mSubmitDadosPaga_DataLimitePag; }
            set { mSubmitDadosPaga_DataLimitePag = value; }
        }

            // SubmitDadosPaga_DataDebito - Data Prevista do Débito
        public DateTime SubmitDadosPaga_DataDebito
        {
            get { return mSubmitDadosPaga_DataDebito; }
            set { mSubmitDadosPaga_DataDebito = value; }
        }

          // Informação relativa aos contribuintes da declaração
        public int ContribGetCount() {
            return mContribs.Count;
        }

        /// <summary>
        /// The index is zero-based and goes from 0 to ContribGetCount() - 1; any other value makes
        /// the List indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public cDecContabSubmitContrib ContribGetContrib(int contribIndex) {
            return mContribs[contribIndex];
        }

          // Informação relativa aos alertas e erros da declaração
          // AlertasTemMais - true se a quantidade de erros de validação lógica excedeu o limite de 100 erros (assim só vai estar disponível os 100 primeiros)
        public Boolean AlertasTemMais
        {
            // This flag only records that the service truncated the list; nothing here limits how
            // many alerts can be added.
            get { return mAlertasTemMais; }
            set { mAlertasTemMais = value; }
        }

        public int AlertasGetCount() {
            return mAlertas.Count;
        }

        /// <summary>
        /// Zero-based index, valid from 0 to AlertasGetCount() - 1; out of range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public cDecContabSubmitAlertasErros AlertasGetAlert(int alertaIndex) {
            return mAlertas[alertaIndex];
        }

          // ErrosTemMais - true se a quantidade de erros de validação lógica excedeu o limite de 100 erros (assim só vai estar disponível os 100 primeiros)
        public Boolean ErrosTemMais
        {
            get { return mErrosTemMais; }
            set { mErrosTemMais = value; }
        }

        public int ErrosGetCount()
        {
            return mErros.Count;
        }

        /// <summary>
        /// Reads from the error list, not the alert list, despite the parameter name; valid from 0
        /// to ErrosGetCount() - 1.
        /// </summary>
        public cDecContabSubmitAlertasErros ErrosGetAlert(int alertaIndex) {
            return mErros[alertaIndex];
        }

          // OutputFileName - caminho completo do ficheiro onde vai ser escrito o xml com o resultado do processamento
          // Caso esta string esteja vazia, não vai ser escrito esse ficheiro
          //   Ficheiro xml sem o ns
        public String OutputFileName
        {
            // An empty string means no XML is written, so clearing this property turns that output
            // off.
            get { return mOutputFileName; }
            set { mOutputFileName = value; }
        }
    }
}
