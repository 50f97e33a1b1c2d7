/*
 * Holds process-wide static status values and input-box strings that any caller can read or
 * overwrite.
 */
using System;

namespace DFW
{
    public class Declaracoes
    {
        public static int iStatus = 0;
        public static int iValor = 0;
        public static int iCanc = 0;
        public static int iRetorno = 0;
        public static int iRetornoModem = 0;
        public static string Str_LabelInputBox;
        public static string Str_TextoInputBox;
        public static string Str_Retorno_InputBox;

        public static string Str_Aleatorio = string.Empty;
        public static int iAleatorio = 0;
        public static String sBuffer = String.Empty;

        /// <summary>
        /// Clears the three input-box fields, stores the label and text arguments, and returns
        /// Str_Retorno_InputBox, which is still the empty string it was just set to.
        /// </summary>
        public static string InputBox(string LB_stringInputBox, string TB_InputBox)
        {
            Str_LabelInputBox = String.Empty;
            Str_TextoInputBox = String.Empty;
            Str_Retorno_InputBox = String.Empty;

            Str_LabelInputBox = LB_stringInputBox;
            Str_TextoInputBox = TB_InputBox;
            return Str_Retorno_InputBox;
        }
    }
}
