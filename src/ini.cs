/*
 * Reads and writes key=value settings under [section] headers in one UTF-8 file beside the
 * executable, parsing each line by hand. Every method takes the same static lock, so calls from
 * different threads of this process never interleave. Reads rescan the file from the top on each
 * call and return the first match. Writes load all lines, change or insert one line, then rewrite
 * the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AlviRio
{
    /// <summary>
    /// Arquivo ini único ao lado do executável (selvodex.ini), lido e gravado sem a API do Windows.
    /// </summary>
    class ini
    {
        /// <summary>
        /// Public and mutable: assigning it sends every later call to another file.
        /// </summary>
        public static string Arquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "selvodex.ini");

        private static readonly object trava = new object();

        /// <summary>
        /// Cria o arquivo vazio quando ele ainda não existe.
        /// </summary>
        public static void iniciar()
        {
            lock (trava)
            {
                if (!File.Exists(Arquivo))
                {
                    // Only creates the file; an existing file is left unchanged.
                    File.WriteAllText(Arquivo, "", Encoding.UTF8);
                }
            }
        }

        /// <summary>
        /// Devolve "" quando o arquivo, a seção ou a chave não existem.
        /// </summary>
        public static string LerValor(string secao, string chave)
        {
            lock (trava)
            {
                if (!File.Exists(Arquivo))
                {
                    return "";
                }
                string atual = "";
                foreach (string linha in File.ReadAllLines(Arquivo, Encoding.UTF8))
                {
                    string l = linha.Trim();
                    // The section name is trimmed inside the brackets, so "[ Loja ]" matches
                    // "Loja".
                    if (l.StartsWith("[") && l.EndsWith("]"))
                    {
                        atual = l.Substring(1, l.Length - 2).Trim();
                        continue;
                    }
                    int igual = l.IndexOf('=');
                    // The check igual > 0 skips lines with no '=' and lines that start with '='.
                    // Section and key names are compared ignoring case.
                    if (igual > 0 && atual.Equals(secao, StringComparison.OrdinalIgnoreCase)
                        && l.Substring(0, igual).Trim().Equals(chave, StringComparison.OrdinalIgnoreCase))
                    {
                        // The value is everything after the first '=', trimmed, so "url = a=b"
                        // yields "a=b".
                        return l.Substring(igual + 1).Trim();
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// Troca o valor da chave na seção, ou acrescenta a chave (e a seção) que faltar.
        /// </summary>
        public static void EscreverValor(string secao, string chave, string valor)
        {
            lock (trava)
            {
                // A missing file is treated as empty, so the first write creates it.
                var linhas = new List<string>(File.Exists(Arquivo) ? File.ReadAllLines(Arquivo, Encoding.UTF8) : new string[0]);
                // Null until the first header, so lines above any header are never matched.
                string atual = null;
                int fimSecao = -1;
                for (int i = 0; i < linhas.Count; i++)
                {
                    string l = linhas[i].Trim();
                    if (l.StartsWith("[") && l.EndsWith("]"))
                    {
                        atual = l.Substring(1, l.Length - 2).Trim();
                        continue;
                    }
                    if (atual == null || !atual.Equals(secao, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    // Points just past the latest line seen inside the target section, blank lines
                    // included, so a new key lands at the end of that section.
                    fimSecao = i + 1;
                    int igual = l.IndexOf('=');
                    if (igual > 0 && l.Substring(0, igual).Trim().Equals(chave, StringComparison.OrdinalIgnoreCase))
                    {
                        // The line is rebuilt as chave=valor, dropping its former spacing and key
                        // casing.
                        linhas[i] = chave + "=" + valor;
                        File.WriteAllLines(Arquivo, linhas, Encoding.UTF8);
                        return;
                    }
                }
                // Still -1 when the section is absent or has only its header.
                if (fimSecao < 0)
                {
                    fimSecao = linhas.FindIndex(l => l.Trim().Equals("[" + secao + "]", StringComparison.OrdinalIgnoreCase));
                    if (fimSecao < 0)
                    {
                        linhas.Add("[" + secao + "]");
                        // For example, writing ("B", "y", "2") to a file without [B] appends "[B]"
                        // and then "y=2".
                        fimSecao = linhas.Count;
                    }
                    else
                    {
                        // Inserts right after the header line.
                        fimSecao++;
                    }
                }
                linhas.Insert(fimSecao, chave + "=" + valor);
                File.WriteAllLines(Arquivo, linhas, Encoding.UTF8);
            }
        }
    }
}
