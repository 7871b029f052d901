/*
 * Computes and checks ISO/IEC 7064 check characters. Each eModRadix value indexes a static
 * read-only table of Sistema entries that give the input alphabet, check alphabet, modulus M and
 * radix R. getCheckDigit runs the pure or hybrid recurrence over the input. validateCheckDigit
 * strips the trailing check and compares it with a recomputed one, and cleanStringToCheckDigit
 * upper-cases and filters text beforehand.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace CysaDex
{
    /// <summary>
    /// ISO/IEC 7064 systems: pure MOD M-r, then hybrid MOD M+1,M.
    /// </summary>
    [ComVisible(true)]
    public enum eModRadix
    {
        /// <summary>
        /// Values 0 to 4 are pure systems and 5 to 7 are hybrid; each value is used directly as the
        /// index into mSistemas, so the two orders must match.
        /// </summary>
        ISO7064_MOD_11_2 = 0,
        ISO7064_MOD_37_2 = 1,
        ISO7064_MOD_97_10 = 2,
        ISO7064_MOD_661_26 = 3,
        ISO7064_MOD_1271_36 = 4,
        ISO7064_MOD_11_10 = 5,
        ISO7064_MOD_27_26 = 6,
        ISO7064_MOD_37_36 = 7
    }

    /// <summary>
    /// Computes and checks ISO/IEC 7064 check characters. Characters outside the system's input
    /// alphabet give an empty check ("") and a failed validation.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7A994596-4803-48A4-81FA-57A4E56895B7")]
    public class ISO7064 : IISO7064
    {
        private const string Digitos = "0123456789";
        private const string Letras = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const string AlfaNum = Digitos + Letras;

        private class Sistema
        {
            public string Entrada, Controlo;
            public int M, R;    // R == 0: hybrid system MOD M+1,M
            public Sistema(string entrada, string controlo, int m, int r) { Entrada = entrada; Controlo = controlo; M = m; R = r; }
            // Two check characters when one character of the check alphabet cannot hold 0..M-1
            public int NCtrl { get { return Controlo.Length < M ? 2 : 1; } }
        }

        // Indexed by eModRadix
        private static readonly Sistema[] mSistemas = {
            new Sistema(Digitos, Digitos + "X", 11, 2),
            new Sistema(AlfaNum, AlfaNum + "*", 37, 2),
            new Sistema(Digitos, Digitos, 97, 10),
            new Sistema(Letras, Letras, 661, 26),
            new Sistema(AlfaNum, AlfaNum, 1271, 36),
            new Sistema(Digitos, Digitos, 10, 0),
            new Sistema(Letras, Letras, 26, 0),
            new Sistema(AlfaNum, AlfaNum, 36, 0)
        };

        public string getCheckDigit(string value, eModRadix norma, bool cleanString)
        {
            Sistema s = mSistemas[(int)norma];
            if (cleanString) value = cleanStringToCheckDigit(value, norma);
            if (string.IsNullOrEmpty(value)) return "";
            int p = s.R == 0 ? s.M : 0;
            foreach (char c in value)
            {
                int a = s.Entrada.IndexOf(c);
                if (a < 0) return "";
                // Hybrid step: a zero sum is replaced by M before doubling mod M+1, and because
                // M+1 is odd in every table entry, p never becomes zero.
                if (s.R == 0)
                {
                    int soma = (p + a) % s.M;
                    p = (soma == 0 ? s.M : soma) * 2 % (s.M + 1);
                }
                else
                    p = (p + a) * s.R % s.M;
            }
            // With two check characters, one more multiply by R makes room for the second
            // position; ctrl is then the value that brings the whole string to 1 mod M. MOD 97,10
            // on "123": p goes 10, 23, 66, becomes 78, ctrl = 20, and the output is "20".
            if (s.NCtrl == 2) p = p * s.R % s.M;
            int ctrl = (s.M + 1 - p) % s.M;
            // MOD 11,2 on "0794": p goes 0, 3, 2, 1, so ctrl = 0 and the check is "0"; a ctrl of
            // 10 maps to the extra "X".
            if (s.NCtrl == 1) return s.Controlo[ctrl].ToString();
            return new string(new[] { s.Controlo[ctrl / s.R], s.Controlo[ctrl % s.R] });
        }

        /// <summary>
        /// value ends with its check character(s); nothing is cleaned.
        /// </summary>
        public bool validateCheckDigit(string value, eModRadix norma)
        {
            int n = mSistemas[(int)norma].NCtrl;
            // At least one data character must come before the check, and check characters compare
            // case-sensitively because nothing is upper-cased here.
            if (value == null || value.Length <= n) return false;
            return getCheckDigit(value.Substring(0, value.Length - n), norma, false) == value.Substring(value.Length - n);
        }

        public string cleanStringToCheckDigit(string value, eModRadix norma)
        {
            Sistema s = mSistemas[(int)norma];
            StringBuilder sb = new StringBuilder();
            foreach (char c in (value ?? "").ToUpperInvariant())
                if (s.Entrada.IndexOf(c) >= 0) sb.Append(c);
            return sb.ToString();
        }
    }
}
