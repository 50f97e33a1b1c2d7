/*
 * Holds the application's shared settings as static fields and adds helpers around them: date and
 * phone formatting, RSA-encrypted reading and writing of appSettings entries, Base64 conversion, a
 * duplicate-process check, push notifications through Firebase Cloud Messaging, and a status check
 * against a WhatsApp gateway HTTP API. GravaConfig encrypts with Encryption before saving, and
 * LerConfig decrypts with Decryption after reading, so a non-empty entry must have been written in
 * that encrypted form or decryption fails. The FCM senders fetch an OAuth token on each call
 * through GetAccessToken and return a failure count, where 9999 means the whole send failed.
 * VerificaConexao asks the gateway for the session state and, when it is open, makes sure a config
 * row exists through Banco.
 */
using Google.Apis.Auth.OAuth2;
using Newtonsoft.Json;
using AlviRio.Properties;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.AccessControl;
using System.Text;
using System.Threading.Tasks;

using System.Security.Cryptography;
using FirebaseAdmin;
using FirebaseAdmin.Messaging;
using System.Runtime.ExceptionServices;
using System.IO;

namespace AlviRio
{
    class Configs
    {
        /// <summary>
        /// Instance field, so each Configs object gets its own Banco; all other members are static
        /// and need no instance.
        /// </summary>
        public Banco db = new Banco();
        /// <summary>
        /// Parses the text with Convert.ToDateTime, which uses the current culture's date order,
        /// and returns it as four-digit year, month and day joined by dashes. Text that does not
        /// parse throws FormatException to the caller.
        /// </summary>
        public static string data(string data)
        {
            return Convert.ToDateTime(data).ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// Strips parentheses, dashes and spaces so the number can be sent as plain digits. For
        /// example, "(11) 2222-3333" becomes "1122223333". Other characters such as a leading plus
        /// sign are kept.
        /// </summary>
        public static string FormFoneWhats(string FoneNumero)
        {
            FoneNumero = FoneNumero.Replace("(", "");
            FoneNumero = FoneNumero.Replace(")", "");
            FoneNumero = FoneNumero.Replace("-", "");
            FoneNumero = FoneNumero.Replace(" ", "");
            return FoneNumero;
        }

        /// <summary>
        /// Read by bancodedadoslocal on every access to get the server address.
        /// </summary>
        static ini ini = new ini();
        public static string bancodedados = "server=db-server.example;User Id = app_user; database=selvodex_bd; password=<DB_PASSWORD>;CHARSET=utf8; convert zero datetime=True";
        public static string bancodedadoscomanda = "server=db-server.example;User Id = app_user; database=selvodex_comanda; password=<DB_PASSWORD>;CHARSET=utf8; convert zero datetime=True";
        /// <summary>
        /// The server address is read from the ini file on each use, so a change to IPServidor made
        /// in the settings dialog is used from then on.
        /// </summary>
        public static string bancodedadoslocal => "server=" + ini.LerValor("VALRALINComanda", "IPServidor") + ";User Id = root; database=mgmcomanda; password=<LOCAL_DB_PASSWORD>;CHARSET=utf8; convert zero datetime=True";

        /// <summary>
        /// These static fields start with the defaults shown and are shared across the whole
        /// process. Among them, only apelido, apikey and baseURl are read by the methods of this
        /// class.
        /// </summary>
        public static string Ativacao = "";
        public static string apelido = "";
        public static string NomeEmpresa = "";
        public static string EnderecoEmpresa = "";
        public static string EstadoEmpresa = "";
        public static string whats = "";
        public static string email = "";
        public static string senha = "";
        public static string cpfcnpj = "";
        public static string impressora = "";
        /// <summary>
        /// Kept as text. The methods of this class never parse it.
        /// </summary>
        public static string papersize = "-1";
        public static string CidadeEmpresa = "";
        public static bool ImprimeAutoAceiteAutomatico = false;
        public static bool IntegraVALRALINComanda = false;
        public static bool InicioAuto = false;
        public static bool ImpProducao = false;
        public static bool UsarWPSWhats = false;
        public static string impfonte = "8,0";         /// FONTE
        public static string impCopias = "1";    /// COPIAS
        public static string ImpEspacamentoFinal = "50"; /// Espaços em Branco
        public static bool ImpCupomEntrega = false;
        public static bool PedidosMesaAuto = false;
        public static bool AceitaMesas = false;

        public static bool AvisoSom = false;
        public static bool NaoMostrarComprasCliente = false;

        public static string ErroBanco = "";


        public static string PedidoAtual = "";
        public static string WhatsAtual = "";
        public static string NomeAtual = "";
        public static string VersaoOnline = "";
        public static string VersaoLocal = "";
        /// <summary>
        /// Written as a signed hours:minutes offset from UTC.
        /// </summary>
        public static string TimeZoneEmp = "+00:00";

        /// <summary>
        /// Base address of the WhatsApp gateway. VerificaConexao appends the request path to it
        /// with no separator, so it must not end with a slash.
        /// </summary>
        public static string baseURl = "http://203.0.113.10:3000";
        public static string instance = "adminwps";
        public static bool podeusarwhats = false;
        public static string apikey = "<WHATSAPP_API_KEY>";

        public static bool podeConfigurarNotificarInativos = false;
        public static string valorcupom = "";
        public static string cupom = "";
        public static bool notificarinativos = false;
        public static bool cupominativos = false;
        public static string tipocupom = "";
        public static bool robotswhatsenviarcupom = false;
        public static bool robotswhatsenviartotalizadores = false;
        public static bool naoenviarwhatsconfirmacaodepedido = false;
        public static bool naoenviarwhatspedidosaiuparaentregaouretirada = false;
        public static bool naoenviarwhatspedidoentregue = false;
        /// <summary>
        /// Stored as hours:minutes text.
        /// </summary>
        public static string horafinal = "23:59";




        /// <summary>
        /// Adds the key if absent or overwrites it, always storing the RSA-encrypted Base64 form.
        /// Saving with Modified writes only changed settings to the executable's .config file.
        /// RefreshSection makes the next ConfigurationManager.AppSettings read reload from disk
        /// instead of returning the cached value. It returns false only for
        /// ConfigurationErrorsException, for example when the file cannot be written. An exception
        /// from Encryption, such as a value too long for RSA, propagates.
        /// </summary>
        public static bool GravaConfig(string key, string value)
        {
            try
            {
                var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var settings = configFile.AppSettings.Settings;
                if (settings[key] == null)
                {
                    settings.Add(key, Encryption(value));
                }
                else
                {
                    settings[key].Value = Encryption(value);
                }
                configFile.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection(configFile.AppSettings.SectionInformation.Name);
                return true;
            }
            catch (ConfigurationErrorsException)
            {
                return false;
            }
        }
        public static string LerConfig(string key)
        {
            try
            {
                // A missing key is treated the same as an empty value, and both are returned as an
                // empty string without decrypting.
                string valor = ConfigurationManager.AppSettings[key] ?? "";
                if (!valor.Equals(""))
                {
                    // A value that is not valid Base64 or was not encrypted with the matching key
                    // throws FormatException or CryptographicException. The catch below does not
                    // handle these, so they reach the caller.
                    valor = Configs.Decryption(valor);
                }
                return valor;
            }
            catch (ConfigurationErrorsException)
            {
                return "";
            }
        }
        /// <summary>
        /// Encrypts UTF-8 text with RSA and returns the ciphertext as Base64. The true argument to
        /// Encrypt selects OAEP padding with SHA-1. With a 1024-bit key that limits input to 128 -
        /// 2*20 - 2 = 86 bytes, and longer text throws CryptographicException. OAEP is randomized,
        /// so encrypting the same text twice gives different output, but both decrypt to the same
        /// value. The 128-byte result always encodes to 172 Base64 characters.
        /// </summary>
        public static string Encryption(string strText)
        {
            // ENCRYPT [public key]
            var publicKey = "<RSA_PUBLIC_KEY_XML>";
            var testData = Encoding.UTF8.GetBytes(strText);
            // The 1024 given here is replaced by the size of the key that FromXmlString loads.
            using (var rsa = new RSACryptoServiceProvider(1024))
            {
                try
                {
                    // client encrypting data with public key issued by server                    
                    rsa.FromXmlString(publicKey);

                    var encryptedData = rsa.Encrypt(testData, true);
                    var base64Encrypted = Convert.ToBase64String(encryptedData);

                    return base64Encrypted;
                }
                finally
                {
                    // Keeps the imported key out of the machine's persistent key container store
                    // when the provider is disposed.
                    rsa.PersistKeyInCsp = false;
                }
            }
        }
        /// <summary>
        /// Reverses Encryption: Base64-decodes, decrypts with the private key using OAEP (true),
        /// and reads the bytes as UTF-8. The padding flag must match the one used by Encryption or
        /// decryption fails.
        /// </summary>
        public static string Decryption(string strText)
        {
            //DECRYPT [private key]
            var privateKey = "<RSA_PRIVATE_KEY_XML>";
            using (var rsa = new RSACryptoServiceProvider(1024))
            {
                try
                {
                    rsa.FromXmlString(privateKey);

                    var resultBytes = Convert.FromBase64String(strText);
                    var decryptedBytes = rsa.Decrypt(resultBytes, true);
                    var decryptedData = Encoding.UTF8.GetString(decryptedBytes);

                    return decryptedData;
                }
                finally
                {
                    rsa.PersistKeyInCsp = false;
                }
            }
        }
        /// <summary>
        /// Plain Base64 of the UTF-8 bytes, with no encryption. Null or empty input is returned
        /// unchanged, so null stays null.
        /// </summary>
        public static string ToBase64Encode(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }
        /// <summary>
        /// Inverse of ToBase64Encode. Null or empty input is returned unchanged, and text that is
        /// not valid Base64 throws FormatException.
        /// </summary>
        public static string ToBase64Decode(string base64EncodedText)
        {
            if (string.IsNullOrEmpty(base64EncodedText))
            {
                return base64EncodedText;
            }

            byte[] decodedBytes = Convert.FromBase64String(base64EncodedText);
            return Encoding.UTF8.GetString(decodedBytes);
        }

        /// <summary>
        /// Counts processes named "AlviRio". When the current process runs under that name it is
        /// counted too, so a count of 2 or more means at least one other copy is running, and a
        /// single copy returns false.
        /// </summary>
        public static bool RobJaEstaRodando()
        {
            int countVezes = 0;
            Process[] allProcesses = System.Diagnostics.Process.GetProcessesByName("AlviRio");
            foreach (Process proc in allProcesses)
            {
                if (proc.ProcessName == "AlviRio")
                {
                    countVezes = countVezes + 1;
                }
            }
            if (countVezes >= 2)
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// Created in the static initializer, so it is built once per process the first time
        /// Configs is used. If the embedded credential cannot be parsed, the type initializer
        /// throws and every member of Configs becomes unusable. The app is registered under its own
        /// name so it does not clash with a default FirebaseApp.
        /// </summary>
        private static FirebaseApp firebaseApp = FirebaseApp.Create(new AppOptions
        {
            Credential = GoogleCredential.FromJson(Properties.Resources.autenticacaofcn),
        },
            "SelvoDex");

        private static readonly string FirebaseProjectId = "<FIREBASE_PROJECT_ID>";
        /// <summary>
        /// Relative path, so the file is looked up from the process's current working directory
        /// when GetAccessToken runs.
        /// </summary>
        private static readonly string ServiceAccountFile = "<FIREBASE_SERVICE_ACCOUNT>.json";

        /// <summary>
        /// Sends one message per token in a single batch through the Admin SDK, marked high
        /// priority for Android. It returns the number of rejected messages, 0 when all succeed, or
        /// 9999 when the call throws. Results are written through log.GravaLog, not the console.
        /// </summary>
        public static async Task<int> enviarNotificacoes_Old(List<string> tokens, string Mensagem, string Titulo)
        {
            try
            {
                List<FirebaseAdmin.Messaging.Message> messages = new List<FirebaseAdmin.Messaging.Message>();
                foreach (var item in tokens)
                {
                    messages.Add(new FirebaseAdmin.Messaging.Message()
                    {
                        Token = item,
                        Notification = new Notification()
                        {
                            Title = Titulo,
                            Body = Mensagem,

                        },
                        Android = new AndroidConfig()
                        {

                            Priority = Priority.High,
                        },

                    });
                }
                var response = await FirebaseMessaging.GetMessaging(firebaseApp).SendAllAsync(messages);
                if (response.FailureCount > 0)
                {
                    log.GravaLog("Erro notificações: " + response.FailureCount + " notif não puderam ser enviadas :" + Mensagem);
                    return response.FailureCount;
                }
                log.GravaLog("sucesso notificações: " + Mensagem);
                return 0;
            }
            catch (Exception ex)
            {
                log.GravaLog("Erro notificações: " + Mensagem + " " + ex.Message);
                return 9999;
            }
        }

        /// <summary>
        /// Posts each token separately to the FCM HTTP v1 endpoint with a bearer token, and returns
        /// how many requests got a non-success status. Any exception, such as a network error
        /// part-way through, discards the partial count and returns 9999. An empty token list still
        /// fetches an access token and then returns 0.
        /// </summary>
        public static async Task<int> enviarNotificacoes(List<string> tokens, string mensagem, string titulo)
        {
            try
            {
                string accessToken = await GetAccessToken();

                if (string.IsNullOrEmpty(accessToken))
                {
                    Console.WriteLine("Falha ao obter Access Token.");
                    return 9999;
                }
                int falhas = 0;
                using (HttpClient client = new HttpClient())
                {
                    foreach (var token in tokens)
                    {
                        var notification = new { title = titulo, body = mensagem };
                        var message = new
                        {
                            message = new
                            {
                                token = token,
                                notification = notification,
                            }
                        };


                        var jsonMessage = JsonConvert.SerializeObject(message);
                        HttpContent content = new StringContent(jsonMessage, Encoding.UTF8, "application/json");
                        // Replaces the content type that StringContent set, so the header no
                        // longer carries a charset, though the body is still UTF-8 encoded.
                        content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                        string url = $"https://fcm.googleapis.com/v1/projects/{FirebaseProjectId}/messages:send";

                        using (var request = new HttpRequestMessage(HttpMethod.Post, url))
                        {
                            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                            request.Content = content;

                            HttpResponseMessage response = await client.SendAsync(request);
                            string responseContent = await response.Content.ReadAsStringAsync();

                            if (!response.IsSuccessStatusCode)
                            {
                                falhas = falhas + 1;
                                Console.WriteLine("Erro ao enviar notificação para " + token + ": " + responseContent);
                            }
                        }
                    }
                }
                return falhas;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro ao enviar notificações: " + ex.Message);
                return 9999;
            }
        }

        /// <summary>
        /// Sends a single message to every device subscribed to the topic. It returns 0 on success,
        /// 1 when FCM rejects it, and 9999 when the token cannot be obtained or an exception
        /// occurs.
        /// </summary>
        public static async Task<int> enviarNotificacoesPorTopico(string topico, string mensagem, string titulo)
        {
            try
            {
                string accessToken = await GetAccessToken();

                if (string.IsNullOrEmpty(accessToken))
                {
                    Console.WriteLine("Falha ao obter Access Token.");
                    return 9999;
                }
                int falhas = 0;
                using (HttpClient client = new HttpClient())
                {
                    var notification = new { title = titulo, body = mensagem };
                    var message = new
                    {
                        message = new
                        {
                            topic = topico,
                            notification = notification,
                        }
                    };

                    var jsonMessage = JsonConvert.SerializeObject(message);
                    HttpContent content = new StringContent(jsonMessage, Encoding.UTF8, "application/json");
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                    string url = $"https://fcm.googleapis.com/v1/projects/{FirebaseProjectId}/messages:send";

                    using (var request = new HttpRequestMessage(HttpMethod.Post, url))
                    {
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                        request.Content = content;

                        HttpResponseMessage response = await client.SendAsync(request);
                        string responseContent = await response.Content.ReadAsStringAsync();

                        if (!response.IsSuccessStatusCode)
                        {
                            falhas = falhas + 1;
                            Console.WriteLine("Erro ao enviar notificação para o tópico " + topico + ": " + responseContent);
                        }
                        else
                        {
                            Console.WriteLine("Notificação enviada com sucesso para o tópico " + topico + ".");
                        }
                    }
                }
                return falhas;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro ao enviar notificações: " + ex.Message);
                return 9999;
            }
        }

        /// <summary>
        /// Loads the service-account JSON on every call, with no caching, and requests a token for
        /// the cloud-platform scope. It returns null on any failure, which the callers check with
        /// IsNullOrEmpty before sending.
        /// </summary>
        private static async Task<string> GetAccessToken()
        {
            try
            {
                GoogleCredential credential;
                using (var stream = new FileStream(ServiceAccountFile, FileMode.Open, FileAccess.Read))
                {
                    credential = GoogleCredential.FromStream(stream)
                        .CreateScoped("https://www.googleapis.com/auth/cloud-platform");
                }
                return await ((ITokenAccess)credential.UnderlyingCredential).GetAccessTokenForRequestAsync();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro ao gerar Access Token: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Doubles backslashes first and then single quotes, so a value can sit inside
        /// single-quoted SQL text. For example, O'B\x becomes O''B\\x. Doing backslashes first
        /// stops the added characters from being doubled again. Null is returned as null.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            if (valor == null)
                return valor;
            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Asks the gateway for the instance's session state with the apikey header and no caching.
        /// It returns "WHATSAPP INTEGRADO" only when the JSON field state equals "open", and an
        /// empty string in every other case.
        /// </summary>
        public static async Task<string> VerificaConexao(string instancia)
        {

            try
            {
                using HttpClient client = new HttpClient();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                client.DefaultRequestHeaders.Add("User-Agent", "WPSADMIN");
                client.DefaultRequestHeaders.Add("apikey", apikey);
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue { NoCache = true };
                string url = baseURl + "/instance/connectionState/" + instancia;

                using HttpResponseMessage response = await client.GetAsync(url);
                if (response.IsSuccessStatusCode)
                {
                    var dados = JsonConvert.DeserializeObject<dynamic>(await response.Content.ReadAsStringAsync());
                    try
                    {
                        // The comparison uses dynamic binding. A response without a state field
                        // throws at run time and is caught below, giving an empty string.
                        if (dados.state == "open")
                        {
                            // A null result is treated as no existing row. The row is then created
                            // with value '0', keyed by the static apelido rather than the
                            // instancia argument.
                            var variavel = Banco.consultaOn("SELECT * FROM config WHERE apelido='" + EscaparSql(instancia) + "' and variavel='deseabilitarrobotwhatsapp'");
                            if (variavel == null)
                            {
                                Banco.ComandoSqlOn("INSERT INTO config (valor,variavel,apelido)  VALUES('0','deseabilitarrobotwhatsapp','" + EscaparSql(apelido) + "')");
                            }
                            return "WHATSAPP INTEGRADO";
                        }
                        else
                        {
                            return "";
                        }
                    }
                    catch
                    {
                        return "";
                    }
                }
                else
                {
                    try
                    {
                        // The body is read and discarded. If reading it throws, the new Exception
                        // is caught by the outer catch (Exception), so the method still returns an
                        // empty string.
                        await response.Content.ReadAsStringAsync();
                        return "";
                    }
                    catch
                    {
                        throw new Exception(response.ToString());
                    }
                }
            }
            catch (HttpRequestException)
            {
                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }


    }
}
