using System;
using System.Runtime.InteropServices;

namespace CysaDex
{
    /// <summary>
    /// One validation alert or error; the same type serves both lists of cDecContabSubmitResult,
    /// and which list it sits in decides its meaning.
    /// </summary>
    [
    Guid("B2C08FD4-7D16-4DD8-A459-407E3C09E57D"),
    ComVisible(true),
    ClassInterface(ClassInterfaceType.None),
    ComSourceInterfaces(typeof(cDecContabSubmit_Events))
    ]
    public class cDecContabSubmitAlertasErros : IcDecContabSubmitAlertasErros
    {
        /// <summary>
        /// All location fields are strings and start empty; Tabela, Linha and Campo stay empty when
        /// they do not apply, so callers should not expect a number.
        /// </summary>
        private String mAnexo      = "";
        private String mQuadro     = "";
        private String mTabela     = "";
        private String mLinha      = "";
        private String mCampo      = "";
        private String mCodigo     = "";
        private String mMensagem   = "";

        /// <summary>
        /// A parameterless constructor is needed for COM clients to create the object; its fields
        /// are then filled through the setters.
        /// </summary>
        public cDecContabSubmitAlertasErros() {}

        /// <summary>
        /// Argument order matters because all seven are strings, so swapping two compiles but
        /// stores them in the wrong fields.
        /// </summary>
        public cDecContabSubmitAlertasErros(String iAnexo,
                                            String iQuadro,
                                            String iTabela,
                                            String iLinha,
                                            String iCampo,
                                            String iCodigo,
                                            String iMensagem 
                                                   ) {
            mAnexo   = iAnexo;
            mQuadro  = iQuadro;
            mTabela  = iTabela;
            mLinha   = iLinha;
            mCampo   = iCampo;
            mCodigo  = iCodigo;
            mMensagem= iMensagem;
        }

        //Anexo - Indica o anexo onde ocorreu o erro.
        public String Anexo
        {
            get { return mAnexo; }
            set { mAnexo = value; }
        }

        //Quadro - Indica o quadro onde ocorreu o erro.
        public String Quadro
        {
            get { return mQuadro; }
            set { mQuadro = value; }
        }

        //Tabela - Indica a tabela onde ocorreu o erro (caso se aplique).
        public String Tabela
        {
            get { return mTabela; }
            set { mTabela = value; }
        }

        //Linha - Indica a linha onde ocorreu o erro (caso se aplique).
        public String Linha
        {
            get { return mLinha; }
            set { mLinha = value; }
        }

        //Campo - Indica o campo onde ocorreu o erro (caso se aplique).
        public String Campo
        {
            get { return mCampo; }
            set { mCampo = value; }
        }

        //Codigo - Código do erro.
        public String Codigo
        {
            get { return mCodigo; }
            set { mCodigo = value; }
        }

        //Mensagem - Descrição do erro em português.
        public String Mensagem
        {
            get { return mMensagem; }
            set { mMensagem = value; }
        }
    }
}
