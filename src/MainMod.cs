using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace CysaDex
{
    /// <summary>
    /// Funções comuns às classes de serviço: certificados, conversões e o último cabeçalho de
    /// autenticação enviado.
    /// </summary>
    [ComVisible(false)]
    public static class MainMod
    {
        /// <summary>
        /// Último bloco Security escrito por ClientOutputFilter.
        /// </summary>
        public static XmlElement LastAuthHeader = null;

        /// <summary>
        /// Procura no arquivo indicado o certificado com o número de série dado; null quando não
        /// existe.
        /// </summary>
        public static X509Certificate2 getCertificado(StoreName storeName, StoreLocation storeLocation, string serialNumber)
        {
            X509Certificate2 ret = null;
            X509Store store = new X509Store(storeName, storeLocation);
            store.Open(OpenFlags.ReadOnly);
            foreach (X509Certificate2 cert in store.Certificates)
            {
                if (string.Equals(cert.SerialNumber, serialNumber, StringComparison.OrdinalIgnoreCase))
                {
                    ret = cert;
                    break;
                }
            }
            store.Close();
            return ret;
        }

        /// <summary>
        /// Texto para long; vazio ou inválido dá 0.
        /// </summary>
        public static long drlong(string value)
        {
            decimal ret = 0;
            decimal.TryParse(checkStringParameter(value), NumberStyles.Number, CultureInfo.InvariantCulture, out ret);
            return (long)Math.Round(ret, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Arredonda ao inteiro mais próximo, para que 123455.99999 (1234.56 * 100) dê 123456.
        /// </summary>
        public static long drlong(double value)
        {
            return (long)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public static short drshort(string value)
        {
            return (short)drlong(value);
        }

        /// <summary>
        /// Data no formato ano-mês-dia (yyyy-MM-dd), com a hora (HH:mm:ss) quando comHora.
        /// </summary>
        public static string DateTimeToDataAMD(DateTime value, bool comHora)
        {
            return value.ToString(comHora ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parâmetros vindos de COM podem chegar a null: devolve "" nesse caso, senão o texto sem
        /// espaços nas pontas.
        /// </summary>
        public static string checkStringParameter(string value)
        {
            return value == null ? "" : value.Trim();
        }

        /// <summary>
        /// Preenche à esquerda com o carácter dado até ao comprimento pedido.
        /// </summary>
        public static string Zerar(string value, int comprimento, string carater)
        {
            string ret = checkStringParameter(value);
            while (ret.Length < comprimento)
            {
                ret = carater + ret;
            }
            return ret;
        }
    }
}
