using System;
using System.Runtime.InteropServices;

namespace CysaDex
{
    //identificam os Contribuintes desta declaração.
    [
    Guid("8939BD82-D064-4347-AE6E-B07FE3974A75"),
    ComVisible(true),
    ClassInterface(ClassInterfaceType.None),
    ComSourceInterfaces(typeof(cDecContabSubmit_Events))
    ]
    public class cDecContabSubmitContrib
    {
        /// <summary>
        /// Both fields start empty rather than null, so the parameterless constructor (used by COM)
        /// yields readable blank values.
        /// </summary>
        private String mActor = "";
        private String mNIF = "";

        public cDecContabSubmitContrib() {}

        /// <summary>
        /// Values are stored as given; no trimming, and no check that the NIF has no dashes.
        /// </summary>
        public cDecContabSubmitContrib(String iActor, String iNIF)
        {
            mActor = iActor;
            mNIF = iNIF;
        }

        //Código do Actor que efectuou a declaração;
        public String Actor
        {
            get { return mActor; }
            set { mActor = value; }
        }

        //NIF do Contribuinte associado ao Actor que efectuou a declaração. - sem traços
        public String NIF
        {
            get { return mNIF; }
            set { mNIF = value; }
        }
    }
}
