/*
 * Shared xUnit base for the tests. A static constructor points the online and order-pad connection
 * strings and the base URL at the local machine, and each test's constructor empties every table
 * of the three databases, rewrites the ini, resets static Configs fields and seeds one shop with
 * an expired licence. Static helpers run parameterised SQL, pump the WinForms message loop, and
 * read private fields or call private methods through reflection. Respostas answers modal boxes
 * from a UI timer while the test thread is blocked inside them, and Gateway runs the Python
 * WhatsApp gateway on a free port and reads the messages it recorded. Parallel runs are off
 * because all of this is shared static and on-disk state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using AlviRio;
using MySqlConnector;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlviRio.Tests
{
    /// <summary>
    /// Points the program at the stand-in MariaDB on 127.0.0.1 (db/start.sh), empties its tables and
    /// seeds the test shop before each test.
    /// </summary>
    public abstract class Ambiente : IDisposable
    {
        public const string Apelido = "lojateste";
        public const string Chave = "CHAVE-TESTE";
        /// <summary>
        /// Test output folder, made the current directory so relative paths resolve there.
        /// </summary>
        public static readonly string Pasta = AppDomain.CurrentDomain.BaseDirectory;

        // The ini beside the tests (selvodex.ini, copied at build) points the local database at
        // 127.0.0.1 before the first test empties its tables.
        static Ambiente()
        {
            Directory.SetCurrentDirectory(Pasta);
            Configs.bancodedados = Configs.bancodedados.Replace("db-server.example", "127.0.0.1");
            Configs.bancodedadoscomanda = Configs.bancodedadoscomanda.Replace("db-server.example", "127.0.0.1");
            // HTTP calls go to a loopback address until a Gateway sets its own URL.
            Configs.baseURl = "http://127.0.0.1:9";
        }

        protected Ambiente()
        {
            // The three connection strings are read at this point, so Configs.bancodedadoslocal is
            // used as it already stands.
            foreach (var banco in new[] { Configs.bancodedados, Configs.bancodedadoscomanda, Configs.bancodedadoslocal })
            {
                using (var bd = new MySqlConnection(banco))
                {
                    bd.Open();
                    var tabelas = new List<string>();
                    // Table names are collected first because a connection cannot run another
                    // command while its reader is open.
                    using (var cmd = new MySqlCommand("SHOW TABLES", bd))
                    using (var r = cmd.ExecuteReader())
                    {
                        while (r.Read()) tabelas.Add(r.GetString(0));
                    }
                    // The order pad's one sequencias row (db/mgmcomanda.sql) is kept, back at its start values.
                    new MySqlCommand(string.Join(";", tabelas.Select(t => t == "sequencias" ? "UPDATE sequencias SET seqdelivery=DEFAULT, seqcomanda=DEFAULT" : "DELETE FROM `" + t + "`")), bd).ExecuteNonQuery();
                }
            }
            // The ini is deleted and rewritten with only the server IP, so keys a test wrote, such
            // as the activation key, do not carry over to the next test.
            File.Delete(ini.Arquivo);
            ini.EscreverValor("VALRALINComanda", "IPServidor", "127.0.0.1");
            // Static Configs fields outlive each form, and all tests share one process, so they
            // are reset here.
            Configs.apelido = Apelido;
            Configs.Ativacao = Chave;
            Configs.ErroBanco = "";
            // Seeding runs last, so an override of SeedLoja sees empty tables and the reset
            // settings.
            SeedLoja();
        }

        /// <summary>The test shop: its empresa row carries an expired licence.</summary>
        protected virtual void SeedLoja()
        {
            // @p0 and @p1 bind Apelido and Chave through Sql's positional numbering, and the
            // password is stored as the database's SHA-1 of the plain text.
            On("INSERT INTO empresa (glob, nome, whats, codigoativacao, expiraem, email, senha) VALUES (@p0, 'Loja Teste', '11999990000', @p1, '2020-01-31', 'loja@teste.example', sha1('senha123'))", Apelido, Chave);
        }

        public virtual void Dispose()
        {
            // ToList copies the list first because disposing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
        }

        /// <summary>Form1 as Program.Main creates and shows it, with the test shop's key in the ini.</summary>
        public static Form1 AbreForm1()
        {
            // The base constructor deleted the ini, so without this line it holds only IPServidor
            // when Form1 is built.
            ini.EscreverValor("VALRALINComanda", "ativacao", Chave);
            var form = new Form1();
            // Show, not ShowDialog, keeps the test running; any boxes the form opens must be
            // answered by a Respostas the caller set up.
            form.Show();
            return form;
        }

        /// <summary>Runs a parameterised statement (@p0, @p1, ...) on one of the three databases.</summary>
        public static long Sql(string banco, string sql, params object[] valores)
        {
            using (var bd = new MySqlConnection(banco))
            using (var cmd = new MySqlCommand(sql, bd))
            {
                bd.Open();
                // Parameters are bound by position: valores[0] becomes @p0, valores[1] becomes
                // @p1, so the SQL must use that numbering.
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                cmd.ExecuteNonQuery();
                // The returned id is meaningful only after an INSERT into a table with an
                // auto-increment key.
                return cmd.LastInsertedId;
            }
        }

        public static object Valor(string banco, string sql, params object[] valores)
        {
            using (var bd = new MySqlConnection(banco))
            using (var cmd = new MySqlCommand(sql, bd))
            {
                bd.Open();
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                // ExecuteScalar gives the first column of the first row.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Texts of the PDFs the cups-pdf queue made since the given time that hold the mark.</summary>
        public static List<string> Impressos(string marca, DateTime desde)
        {
            // The print queue's output folder under HOME; when it is missing, the result is an
            // empty list rather than an error.
            string pasta = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            var achados = new List<string>();
            if (!Directory.Exists(pasta))
            {
                return achados;
            }
            // Filtering on write time keeps PDFs from earlier tests out, so callers should take
            // desde before the print starts.
            foreach (string pdf in Directory.GetFiles(pasta, "*.pdf").Where(a => File.GetLastWriteTime(a) >= desde))
            {
                // With '-' as its output, pdftotext writes the text to standard output, which is
                // read to the end before waiting on the process.
                using (var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
                {
                    string texto = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    if (texto.Contains(marca)) achados.Add(texto);
                }
            }
            return achados;
        }

        /// <summary>A config row of a shop in the online database.</summary>
        public static void Config(string variavel, string valor, string loja = Apelido)
        {
            // Rows go to the online database; loja defaults to the test shop, so a test can also
            // seed another shop's settings.
            On("INSERT INTO config (apelido, variavel, valor) VALUES (@p0, @p1, @p2)", loja, variavel, valor);
        }

        /// <summary>
        /// Each shorthand reads its Configs connection string at call time, so later changes to
        /// Configs apply.
        /// </summary>
        public static long On(string sql, params object[] v) => Sql(Configs.bancodedados, sql, v);
        public static long Comanda(string sql, params object[] v) => Sql(Configs.bancodedadoscomanda, sql, v);
        public static long Local(string sql, params object[] v) => Sql(Configs.bancodedadoslocal, sql, v);

        /// <summary>Pumps the message loop until the condition holds or the time runs out.</summary>
        public static bool Espera(Func<bool> condicao, int ms = 8000)
        {
            var relogio = Stopwatch.StartNew();
            // The condition is checked before the clock, so one that already holds returns true at
            // once; with 8000 ms and 20 ms sleeps, that is roughly 400 polls before giving up.
            while (!condicao())
            {
                if (relogio.ElapsedMilliseconds > ms) return false;
                // DoEvents lets timers, Load handlers and async continuations on the UI thread run
                // while the test waits.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        public static T Campo<T>(object alvo, string nome)
        {
            // GetField on the runtime type does not return private fields declared in a base
            // class.
            return (T)alvo.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(alvo);
        }

        public static object Chama(object alvo, string nome, params object[] argumentos)
        {
            // Static is included so private static methods can be called as well; alvo still
            // supplies the type.
            var metodo = alvo.GetType().GetMethod(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
            try
            {
                return metodo.Invoke(alvo, argumentos);
            }
            catch (TargetInvocationException erro)
            {
                // Rethrowing the inner exception lets tests see the method's own exception rather
                // than the reflection wrapper; its stack trace restarts here.
                throw erro.InnerException;
            }
        }
    }

    /// <summary>
    /// Answers the modal boxes (MessageBox and the program's own dialogs) that open while an action
    /// runs, as a user would, and keeps their texts.
    /// </summary>
    public sealed class Respostas : IDisposable
    {
        /// <summary>
        /// Text of each MessageBox met, in the order the timer met them.
        /// </summary>
        public readonly List<string> Textos = new List<string>();
        /// <summary>
        /// This WinForms timer ticks on the UI thread, so it still fires inside a modal dialog's
        /// message loop while the test's call is blocked.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };

        public Respostas(Func<Form, bool> responde)
        {
            timer.Tick += (s, e) =>
            {
                // The forms are copied first because answering one can close it and change
                // OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The Tag mark stops a form that is still closing on the next tick from being
                    // answered or recorded twice.
                    if (!f.Modal || f.Tag as string == "respondido") continue;
                    // The message text is read by reflection from the runtime's internal
                    // MessageBox form type.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Textos.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    }
                    // A handler that returns false leaves the form unmarked, so it is offered
                    // again on later ticks, for example until a label shows a final state.
                    if (responde(f)) f.Tag = "respondido";
                }
            };
            timer.Start();
        }

        /// <summary>Answers every MessageBox with the given result.</summary>
        public Respostas(DialogResult resultado = DialogResult.OK) : this(f =>
        {
            // Other modal forms are left for the caller's own handler.
            if (f.GetType().Name != "MessageBoxForm") return false;
            // Setting DialogResult closes the modal box, and the value becomes what
            // MessageBox.Show returns.
            f.DialogResult = resultado;
            return true;
        })
        {
        }

        public void Dispose()
        {
            // The timer is stopped before disposal, so no tick acts on forms that belong to the
            // next test.
            timer.Stop();
            timer.Dispose();
        }
    }

    /// <summary>Starts stubs/whatsapp_gateway.py on a free port and points Configs.baseURl at it.</summary>
    public sealed class Gateway : IDisposable
    {
        private readonly Process processo;
        private readonly string url;

        public Gateway(params string[] conectadas)
        {
            // Listening on port 0 makes the system pick a free port, which is read back and
            // released for the script to use.
            var escuta = new TcpListener(IPAddress.Loopback, 0);
            escuta.Start();
            int porta = ((IPEndPoint)escuta.LocalEndpoint).Port;
            escuta.Stop();
            // The script path is resolved five folders above the test output folder.
            string script = Path.GetFullPath(Path.Combine(Ambiente.Pasta, "..", "..", "..", "..", "..", "stubs", "whatsapp_gateway.py"));
            // Arguments are the port, the program's apikey, and then each shop apelido the gateway
            // is given as connected.
            processo = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + porta + " \"" + Configs.apikey + "\" " + string.Join(" ", conectadas)) { UseShellExecute = false });
            url = "http://127.0.0.1:" + porta;
            // After Dispose this URL stays set, so later calls reach a closed port and fail.
            Configs.baseURl = url;
            // Waits up to 5 s for the port to accept a TCP connection, and fails the test if it
            // never does.
            Assert.True(Ambiente.Espera(() =>
            {
                try { using (new TcpClient("127.0.0.1", porta)) return true; } catch (SocketException) { return false; }
            }, 5000));
        }

        public List<JObject> Mensagens()
        {
            using (var cliente = new HttpClient())
            {
                cliente.DefaultRequestHeaders.Add("apikey", Configs.apikey);
                // Sends the same apikey header, and every element of the returned JSON array must
                // be an object for Cast<JObject> to succeed.
                return JArray.Parse(cliente.GetStringAsync(url + "/mensagens").Result).Cast<JObject>().ToList();
            }
        }

        public void Dispose()
        {
            // Each Gateway owns one script process, which is stopped here if it is still running.
            if (!processo.HasExited) processo.Kill();
            processo.Dispose();
        }
    }
}
