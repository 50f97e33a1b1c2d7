/*
 * Appends timestamped lines to one log file per day in the executable's folder. Files older than a
 * retention window are deleted. Both methods catch their own errors: a failed write goes to the
 * console, and a failed cleanup is written through GravaLog.
 */
using System;
using System.IO;
using System.Text;

namespace AlviRio
{
    /// <summary>
    /// Log do integrador: um arquivo por dia, log_rob_dd-MM-yyyy.txt, na pasta do executável.
    /// </summary>
    class log
    {
        public static string Pasta = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The retention window in days; it is read on each DeletaLog call.
        /// </summary>
        public static int DiasGuardados = 7;

        private static readonly object trava = new object();

        public static void GravaLog(string texto)
        {
            try
            {
                // Serializes appends within this process so lines from different threads do not
                // mix.
                lock (trava)
                {
                    // DateTime.Now is read twice, so a line written just after midnight can land
                    // in the previous day's file.
                    File.AppendAllText(Path.Combine(Pasta, string.Format("log_rob_{0:dd-MM-yyyy}.txt", DateTime.Now)),
                        DateTime.Now.ToString("HH:mm:ss") + " " + texto + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch (Exception erro)
            {
                Console.WriteLine("Erro ao gravar log: " + erro.Message);
            }
        }

        /// <summary>
        /// Apaga os arquivos de log dos dias anteriores a DiasGuardados.
        /// </summary>
        public static void DeletaLog()
        {
            try
            {
                foreach (string arquivo in Directory.GetFiles(Pasta, "log_rob_*.txt"))
                {
                    DateTime dia;
                    // Substring(8) drops the "log_rob_" prefix. Names that are not exactly
                    // dd-MM-yyyy after it are skipped. With 7 days, a file from eight days ago is
                    // deleted and one from exactly seven days ago is kept.
                    if (DateTime.TryParseExact(Path.GetFileNameWithoutExtension(arquivo).Substring(8), "dd-MM-yyyy", null, System.Globalization.DateTimeStyles.None, out dia)
                        && dia < DateTime.Today.AddDays(-DiasGuardados))
                    {
                        File.Delete(arquivo);
                    }
                }
            }
            catch (Exception erro)
            {
                // Any exception ends the loop, so the remaining files wait for the next call.
                GravaLog("Erro ao apagar logs: " + erro.Message);
            }
        }
    }
}
