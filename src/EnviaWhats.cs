/*
 * Sends WhatsApp text messages either by queuing them as rows in the whatsmens table or by posting
 * them straight to an HTTP messaging endpoint, and asks a web dashboard to send an access link.
 * Enviar stores its arguments in the static Telefone and Mensagem properties and SalvaBanco reads
 * them back, so all callers share that state. EnviaMsgTexto and EnviaLink each build their own
 * HttpClient and log errors through log.GravaLog. Both report failure by returning false instead
 * of letting an exception escape.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AlviRio   
{
    class EnviaWhats
    {
        /// <summary>
        /// Returns whatever Banco.ComandoSql reports for the insert, since nothing goes over the
        /// network here.
        /// </summary>
        public static bool Enviar(string telefone, string mensagem)
        {
            Telefone = telefone;
            Mensagem = mensagem;

            return SalvaBanco();
        }
        public static string Telefone { get; set; }
        public static string Mensagem { get; set; }

        private static bool SalvaBanco()
        {
            // Null values become empty strings before escaping, and escaping stops quotes in the
            // text from closing the SQL literals early.
            string fone = MySqlConnector.MySqlHelper.EscapeString(Telefone ?? "");
            string mensagem = MySqlConnector.MySqlHelper.EscapeString(Mensagem ?? "");
            return Banco.ComandoSql("INSERT INTO whatsmens(fone,mensagem) VALUES('" + fone + "','" + mensagem + "')");
        }

        public static async Task<bool> EnviaMsgTexto(string cel, string msg, string instancia)
        {
            try
            {
                using HttpClient httpClient = new HttpClient();
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Add("User-Agent", "WPSADMIN");
                httpClient.DefaultRequestHeaders.Add("apikey", Configs.apikey);
                httpClient.DefaultRequestHeaders.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue();
                httpClient.DefaultRequestHeaders.CacheControl.NoCache = true;
                // Prepends the country prefix 55, so cel is expected without it: "11987654321"
                // becomes "5511987654321". The object is left open with a trailing comma and is
                // closed after the textMessage part below.
                string jsonData = "{\"number\": \"55" + cel + "\",\"options\": {\"delay\": 1200 },";
                string url = Configs.baseURl + "/message/sendText/" + instancia;
                // The JSON is built by hand around the text, which JsonConvert.ToString quotes and
                // escapes (quotes, backslashes, line breaks, tabs and other control characters);
                // Environment.NewLine is first mapped to a single \n.
                var content = new StringContent(jsonData + "\"textMessage\": {\"text\": " + Newtonsoft.Json.JsonConvert.ToString(msg.Replace(Environment.NewLine, "\n")) + "}" + "}", Encoding.UTF8, "application/json");
                HttpResponseMessage response = await httpClient.PostAsync(url, content);
                if (response.IsSuccessStatusCode)
                {
                    var resultado = await response.Content.ReadAsStringAsync();
                    // The success body is parsed only as a check: invalid JSON throws, falls into
                    // the general catch and makes the method return false.
                    _ = Newtonsoft.Json.JsonConvert.DeserializeObject(resultado);
                    return true;
                }
                else
                {
                    // If reading the error body throws, the response is logged and an exception is
                    // thrown, which the outer general catch logs again before returning false.
                    try { 
                        await response.Content.ReadAsStringAsync();
                        return false;
                    } catch
                    {
                        log.GravaLog("ENVIA WHATS: " + response.ToString());
                        throw new Exception(response.ToString());
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                // Network-level failures such as DNS or connection errors are logged and end here.
                log.GravaLog("ENVIA WHATS: " + ex.Message);
                return false;
            }
            catch (Exception e)
            {
                // Also covers a null msg, which fails at Replace before any request is sent.
                log.GravaLog("ENVIA WHATS: " + e.Message);
                return false;
            }
        }

        public static async Task<bool> EnviaLink(string cpfcnpj, string email)
        {
            try
            {
                string url = "https://selvodex.app/go/dash/acesso.ajax.php";
                using HttpClient httpClient = new HttpClient();
                var uribuilder = new UriBuilder(url);
                // Both values are percent-escaped so that characters like @ or & cannot break the
                // query, while tp=sen is appended unchanged.
                uribuilder.Query = "cpfcnpj=" + Uri.EscapeDataString(cpfcnpj) + "&email=" + Uri.EscapeDataString(email) + "&tp=sen";
                string enderecoAcesso = uribuilder.ToString();
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                var response = await httpClient.GetAsync(enderecoAcesso);
                // Returns true only when the dashboard answers with a success status.
                await response.Content.ReadAsStringAsync();
                return response.IsSuccessStatusCode;
            }
            catch (Exception e)
            {
                log.GravaLog("ENVIA LINK: " + e.Message);
                return false;
            }
        }
    }
}
