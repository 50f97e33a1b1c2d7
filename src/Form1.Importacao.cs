/*
 * Imports a pending online order into the local database, either as a delivery order or as items
 * on an existing table tab, and then updates the order's status online. ImportaVALRALINComanda
 * reads the online order and its items. It finds or creates the local client and address, takes a
 * new order number from the sequencias table, and writes the header, the payment, the items and
 * their options. If a later step fails, DesfazDelivery removes what was already written.
 * ImportaVALRALINComandaMesa checks that the tab is registered and active, opens it if needed,
 * adds the items, and finishes by calling ConfirmaPedido. SQL is built as text, so EscapaSql and
 * NumeroSql prepare the values that go into it.
 */
using MySqlConnector;
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace AlviRio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns null for null input; concatenating that null yields an empty string, so the
        /// literal becomes ''. Any other value goes through MySqlHelper.EscapeString, which escapes
        /// quotes and backslashes so the text can sit inside a single-quoted SQL literal.
        /// </summary>
        private static string EscapaSql(string valor)
        {
            if (valor == null)
            {
                return null;
            }
            return MySqlHelper.EscapeString(valor);
        }

        /// <summary>
        /// Parses with NumberStyles.Float and the invariant culture and prints the decimal back
        /// invariantly, so the SQL number always uses a dot. For example, "5.50" stays "5.50". A
        /// comma decimal must already be turned into a dot by the caller. Text that is not a number
        /// throws a FormatException, which reaches the caller's catch block.
        /// </summary>
        private static string NumeroSql(string valor)
        {
            return decimal.Parse(valor, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses one multi-table delete to remove the local delivery header, its items, the items'
        /// options and its card payment rows together.
        /// </summary>
        private void DesfazDelivery(int numpedido, string idPedido)
        //apaga o que a importação já gravou do pedido, para que a próxima não o duplique
        {
            // The left joins let the header be deleted even when no items or payments exist yet.
            // The idcond = 994 filter matches the row that ImportaVALRALINComanda inserts for
            // payment code "3". Both the local number and the site id must match, so only this
            // import's row is removed.
            if (!Banco.ComandoSql("delete d, i, o, p from delivery d left join idelivery i on i.idpedido = d.idPedido " +
                "left join ideliveryopc o on o.iditemcomanda = i.idlanc left join dpagamentos p on p.comanda = d.idPedido and p.idcond = 994 " +
                "where d.idPedido = @numpedido and d.idsite = @idsite", new MySqlParameter("@numpedido", numpedido), new MySqlParameter("@idsite", idPedido)))
            {
                // The failure is only logged. The caller still returns false after calling this.
                GravaLog("Não foi possivel desfazer a importação do pedido " + idPedido);
            }
        }

        /// <summary>
        /// Returns true once the header and items are written, and false after logging any failure.
        /// It does not change the order's status online.
        /// </summary>
        private bool ImportaVALRALINComanda(string idPedido)
        //rotna para importar pedido delivery para o VALRALINComanda
        {
            // Declared outside the try so the catch block can pass it to DesfazDelivery. It stays
            // 0 until the sequence step assigns it.
            int numpedido = 0;
            try
            {
                string sql = "";
                string whats = "";
                string codCliente = "";
                string idEndereco = "";
                string datanasc = "";
                bool enderecoalterado = false;

                DataTable consTemp;
                // Lets pending window messages run between the blocking database calls, so the
                // form keeps repainting. UI events can therefore run in the middle of an import.
                Application.DoEvents();
                // Only an online order that is still uncaptured, in status 'PEDIDO EFETUADO', for
                // this store's apelido and with a customer name is picked up.
                consTemp = Banco.consultaOn("select * from delivery where nomeCliente <> '' and capturado = 0 and status = 'PEDIDO EFETUADO' " +
                    "and apelido = '" + Configs.apelido + "' and idpedido = " + idPedido);
                // A null table is treated as no row. From here on the code reads only Rows[0].
                if (consTemp == null)
                {
                    GravaLog("Não foi possivel encontrar o pedido, verifique se já foi finalizado ou confirmado");
                    return false;
                }
                Application.DoEvents();
                //rotina para tirar mascaras
                whats = consTemp.Rows[0]["whats"].ToString().Replace("(", "");
                whats = whats.Replace(")", "");
                whats = whats.Replace("-", "");
                whats = whats.Replace(" ", "");
                //
                if (!String.IsNullOrEmpty(consTemp.Rows[0]["datanascimento"].ToString()))
                {
                    // An empty value or "00/00/0000" means no birth date. The empty string then
                    // skips the birthday update and is written as '' for a new client.
                    if (consTemp.Rows[0]["datanascimento"].ToString() == "00/00/0000")
                    {
                        datanasc = "";
                    }
                    else
                    {
                        // Parsed with the current culture and reformatted as yyyy/MM/dd for the
                        // SQL literal. A value that cannot be parsed throws, and the catch block
                        // handles it.
                        datanasc = DateTime.Parse(consTemp.Rows[0]["datanascimento"].ToString()).ToString("yyyy/MM/dd");
                    }
                }
                else
                {
                    datanasc = "";
                }

                // A substring match on the stored phone, so a stored "5511987654321" also matches
                // "11987654321".
                sql = "Select * from enderecos where fone like '%" + EscapaSql(whats.Trim()) + "%'";
                //telefone vazio ou com menos de 8 dígitos casaria com o de outro cliente: cadastra cliente novo
                DataTable consulta = whats.Trim().Length < 8 ? null : Banco.consulta(sql);
                if (consulta != null)//caso ache o telefone, verifica se endereco foi alterado
                {
                    // With several matches, the first row decides both the address and the client.
                    idEndereco = consulta.Rows[0]["id"].ToString();
                    codCliente = consulta.Rows[0]["idCliente"].ToString();
                    // Compares street, number, district, city, state and reference exactly as
                    // text. A change in any of them creates a new address, while CEP is not
                    // compared.
                    if (consTemp.Rows[0]["endereco"].ToString() != consulta.Rows[0]["Endereco"].ToString())
                    {
                        enderecoalterado = true;
                    }
                    if (consTemp.Rows[0]["numero"].ToString() != consulta.Rows[0]["Numero"].ToString())
                    {
                        enderecoalterado = true;
                    }
                    if (consTemp.Rows[0]["bairro"].ToString() != consulta.Rows[0]["Bairro"].ToString())
                    {
                        enderecoalterado = true;
                    }
                    if (consTemp.Rows[0]["cidade"].ToString() != consulta.Rows[0]["Cidade"].ToString())
                    {
                        enderecoalterado = true;
                    }
                    if (consTemp.Rows[0]["estado"].ToString() != consulta.Rows[0]["Estado"].ToString())
                    {
                        enderecoalterado = true;
                    }
                    if (consTemp.Rows[0]["referencia"].ToString() != consulta.Rows[0]["Referencia"].ToString())
                    {
                        enderecoalterado = true;
                    }
                    if (enderecoalterado)//caso algum endereco tenha sido alterado, grava novo endereco
                    {
                        // Adds the new address under the same client rather than editing the old
                        // one, so earlier orders keep the address they were placed with.
                        sql = "Insert into Enderecos (idcliente, titulo, Endereco, Numero, Bairro, Cidade," +
                        "Estado, CEP, Fone, Referencia) VALUES (" + codCliente + ",'CASA','" + EscapaSql(consTemp.Rows[0]["endereco"].ToString()) + "'," +
                        "'" + EscapaSql(consTemp.Rows[0]["numero"].ToString()) + "'," +
                        "'" + EscapaSql(consTemp.Rows[0]["bairro"].ToString()) + "','" + EscapaSql(consTemp.Rows[0]["cidade"].ToString()) + "'," +
                        "'" + EscapaSql(consTemp.Rows[0]["estado"].ToString()) + "','" + EscapaSql(consTemp.Rows[0]["cep"].ToString()) + "','" + EscapaSql(whats) + "'," +
                        "'" + EscapaSql(consTemp.Rows[0]["referencia"].ToString()) + "')";
                        if (!Banco.ComandoSql(sql))
                        {
                            GravaLog("Não foi possivel gravar endereço " + idPedido);
                            return false;
                        }
                        // Reads back the newest address id for this client, which is taken to be
                        // the row just inserted. That id goes into the order header.
                        sql = "select id from enderecos where idcliente = @idcliente order by id desc limit 1";
                        consulta = Banco.consulta(sql, new MySqlParameter("@idcliente", codCliente));
                        if (consulta == null)
                        {
                            GravaLog("Não foi possivel encontrar endereço " + idPedido);
                            return false;
                        }
                        idEndereco = consulta.Rows[0]["id"].ToString();
                    }
                    //atualiza data de aniversario quando informada
                    if (datanasc != "")
                    {
                        sql = "update clientes set Data_nasc = '" + datanasc + "' where codigo = " + codCliente + "";
                        if (!Banco.ComandoSql(sql))
                        {
                            GravaLog("Erro atualizando data de nascimento " + datanasc + " - " + idPedido);
                        }
                    }
                }
                else
                {
                    // The new client code is the highest existing code plus one, or 1 when the
                    // clients table returns nothing.
                    sql = " select codigo from clientes order by codigo DESC limit 1";
                    consulta = Banco.consulta(sql);
                    if (consulta == null)
                    {
                        codCliente = "1";
                    }
                    else
                    {
                        // For example, a highest code of 340 gives a new code of 341.
                        codCliente = Convert.ToString((int.Parse(consulta.Rows[0]["codigo"].ToString()) + 1));
                    }
                    // CGC_CPF is written as an empty string because the online order provides no
                    // document number.
                    sql = "Insert into clientes (Codigo, Nome, CGC_CPF, email, Data_nasc)  VALUES (" + codCliente + ",'" + EscapaSql(consTemp.Rows[0]["nomeCliente"].ToString()) +
                                "','" +
                                "'," +
                                "'" + EscapaSql(consTemp.Rows[0]["email"].ToString()) + "','" + datanasc + "')";
                    if (!Banco.ComandoSql(sql))
                    {
                        GravaLog("Não foi possivel Gravar cliente " + idPedido);
                        return false;
                    }
                    // On this new-client path, backslashes are removed from the address fields
                    // before escaping.
                    sql = "Insert into Enderecos (idcliente, titulo, Endereco, Numero, Bairro, Cidade," +
                            "Estado, CEP, Fone, Referencia) VALUES (" + codCliente +
                            ",'CASA','" + EscapaSql(consTemp.Rows[0]["endereco"].ToString().Replace(@"\", "")) + "'," +
                            "'" + EscapaSql(consTemp.Rows[0]["numero"].ToString().Replace(@"\", "")) + "'," +
                            "'" + EscapaSql(consTemp.Rows[0]["bairro"].ToString().Replace(@"\", "")) + "','" + EscapaSql(consTemp.Rows[0]["cidade"].ToString().Replace(@"\", "")) + "'," +
                            "'" + EscapaSql(consTemp.Rows[0]["estado"].ToString().Replace(@"\", "")) + "','" + EscapaSql(consTemp.Rows[0]["cep"].ToString()) + "'," +
                            "'" + EscapaSql(whats) + "'," +
                            "'" + EscapaSql(consTemp.Rows[0]["referencia"].ToString().Replace(@"\", "")) + "')";
                    if (!Banco.ComandoSql(sql))
                    {
                        GravaLog("Não foi possivel gravar endereço " + idPedido);
                        return false;
                    }
                    sql = "select id from enderecos where idcliente = @idcliente order by id desc limit 1";
                    consulta = Banco.consulta(sql, new MySqlParameter("@idcliente", codCliente));
                    if (consulta == null)
                    {
                        GravaLog("Não foi possivel encontrar endereço " + idPedido);
                        return false;
                    }
                    idEndereco = consulta.Rows[0]["id"].ToString();
                }
                // The next number is the stored delivery sequence plus one. It starts at 1 if the
                // query returns nothing.
                sql = "Select max(seqdelivery) as Proximo from sequencias";
                consulta = Banco.consulta(sql);
                if (consulta == null)
                {
                    numpedido = 1;
                }
                else
                {
                    numpedido = int.Parse(consulta.Rows[0]["Proximo"].ToString()) + 1;
                }
                // Moves past any delivery already numbered at or above the sequence. For example,
                // with a sequence of 120 and a highest existing idpedido of 125, numpedido becomes
                // 126.
                sql = "Select idpedido from delivery where idpedido>=" + numpedido.ToString() + " order by idpedido DESC";
                consulta = Banco.consulta(sql);
                if (consulta != null)
                {
                    numpedido = int.Parse(consulta.Rows[0]["idpedido"].ToString()) + 1;
                }
                // Stores the number just taken. If this fails it is only logged, and the header is
                // still written with numpedido.
                sql = "Update sequencias set seqdelivery = " + numpedido.ToString();
                if (!Banco.ComandoSql(sql))
                {
                    GravaLog("Não foi possivel gravar sequência de delivery " + idPedido);
                }
                // Defaults used when the online order leaves a field empty.
                string taxa = "0";
                string troco = "0";
                string desconto = "0";
                string pagamento = "DINHEIRO";
                string tipoentrega = "";
                string Obs = "";
                string deliagendado = "0";
                string pago = "";
                string valorPagamento = "0";


                // Only "1" counts as paid. The result is the unquoted SQL literal true or false
                // that goes into the header.
                if (!String.IsNullOrEmpty(consTemp.Rows[0]["pago"].ToString()))
                {
                    pago = consTemp.Rows[0]["pago"].ToString();
                    if (pago == "1")
                    {
                        pago = "true";
                    }
                    else
                    {
                        pago = "false";
                    }
                }
                else
                {
                    pago = "false";
                }

                // The amount is used only for the payment row written for payment code "3".
                if (!String.IsNullOrEmpty(consTemp.Rows[0]["Valor"].ToString()))
                {
                    valorPagamento = consTemp.Rows[0]["Valor"].ToString();
                }

                if (!String.IsNullOrEmpty(consTemp.Rows[0]["tipoPagamento"].ToString()))
                {
                    pagamento = consTemp.Rows[0]["tipoPagamento"].ToString();
                }
                if (!String.IsNullOrEmpty(consTemp.Rows[0]["Observacao"].ToString()))
                {
                    Obs = consTemp.Rows[0]["Observacao"].ToString();
                }
                // A coupon code is appended to the observation so it appears on the local order.
                if (!String.IsNullOrEmpty(consTemp.Rows[0]["cupom"].ToString()))
                {
                    Obs = Obs + " Cupom Desconto: " + consTemp.Rows[0]["cupom"].ToString();
                }
                if (!String.IsNullOrEmpty(consTemp.Rows[0]["taxentrega"].ToString()))
                {
                    taxa = consTemp.Rows[0]["taxentrega"].ToString();
                }
                if (!String.IsNullOrEmpty(consTemp.Rows[0]["desconto"].ToString()))
                {
                    desconto = consTemp.Rows[0]["desconto"].ToString();
                }
                // Delivery mode code: "1" means deliver to the address, "2" means eat on site, and
                // anything else means the customer picks the order up.
                if (consTemp.Rows[0]["entrega"].ToString() == "1")
                {
                    tipoentrega = "ENTREGAR NO ENDERECO";
                }
                else if (consTemp.Rows[0]["entrega"].ToString() == "2")
                {
                    tipoentrega = "CONSUMO NO LOCAL";
                }
                else
                {
                    tipoentrega = "CLIENTE VAI BUSCAR";
                }
                // Any delivery time other than "2000-01-01 00:00:00" marks the order as scheduled.
                // Code "1" becomes a scheduled delivery, and every other code, including "2",
                // becomes a scheduled pickup.
                if (consTemp.Rows[0]["DataHoraEntrega"].ToString() != "2000-01-01 00:00:00")
                {
                    if (consTemp.Rows[0]["entrega"].ToString() == "1")
                    {
                        tipoentrega = "ENTREGA AGENDADA";
                        deliagendado = "1";
                    }
                    else
                    {
                        tipoentrega = "RETIRADA AGENDADA";
                        deliagendado = "1";
                    }
                }

                // Maps the numeric payment code to a text label. A code not listed keeps the
                // tipoPagamento text, or the "DINHEIRO" default.
                if (!String.IsNullOrEmpty(consTemp.Rows[0]["pagamento"].ToString()))
                {
                    if (consTemp.Rows[0]["pagamento"].ToString() == "0")
                    {
                        pagamento = "CARTÃO DE CRÉDITO";
                    }
                    else if (consTemp.Rows[0]["pagamento"].ToString() == "1")
                    {
                        pagamento = "DINHEIRO";
                    }
                    else if (consTemp.Rows[0]["pagamento"].ToString() == "2")
                    {
                        pagamento = "PICPAY";
                    }
                    else if (consTemp.Rows[0]["pagamento"].ToString() == "3")
                    {
                        // For code "3", the card type comes from the tipoPagamento text read
                        // earlier. Only the exact text "DEBITO" is treated as debit.
                        if (pagamento == "DEBITO")
                        {
                            pagamento = "CARTÃO DE DÉBITO";
                        }
                        else
                        {
                            pagamento = "CARTÃO DE CRÉDITO";
                        }
                    }
                    else if (consTemp.Rows[0]["pagamento"].ToString() == "4")
                    {
                        pagamento = "PIX";
                    }
                }
                else
                {
                    // An empty payment code forces cash, even when tipoPagamento had a value.
                    pagamento = "DINHEIRO";
                }
                // Turns a comma decimal into a dot before NumeroSql, for example "5,50" becomes
                // "5.50". A value such as "1.234,56" becomes "1.234.56" and fails to parse.
                taxa = taxa.Replace(",", ".");
                desconto = desconto.Replace(",", ".");
                valorPagamento = valorPagamento.Replace(",", ".");
                if (!String.IsNullOrEmpty(consTemp.Rows[0]["troco"].ToString()))
                {
                    troco = consTemp.Rows[0]["troco"].ToString();
                }
                troco = troco.Replace(",", ".");
                string strDthrEnt = "";
                string strDtEnt = "";
                // Splits the delivery date-time on spaces and keeps the last two parts. Those
                // parts are joined again later for DateTime.Parse.
                string[] parts = consTemp.Rows[0]["datahoraentrega"].ToString().Split(' ');
                if (parts.Length > 1)
                {
                    // última parte
                    strDthrEnt = parts[parts.Length - 1];
                    strDtEnt = parts[parts.Length - 2];
                }
                else
                {
                    // Fallback used when the value has no space.
                    strDthrEnt = "2000-01-01";
                    strDtEnt = "00:00:00";
                }

                // The delivery time and the preparation time get the same value. statusimp starts
                // at 1 and comando at 0, and the print settings at the end of the method change
                // these. pago is inserted unquoted as true or false.
                sql = "Insert into Delivery (idPedido, idsite,  idCliente, pedido, datahoraentrega, datahorapreparo, deliveryagendado, tipoentrega, status, Lancado, " +
                    "enderecoid, Titulo, Endereco, Numero, Bairro, Cep, cidade, Estado, Fone, Referencia, pagamento, Origem, taxentrega, " +
                    "desconto, troco, senha, observacao, statusimp, pago, comando)  VALUES (" + numpedido + ", " + idPedido + ",  " + codCliente +
                    ",'" + DateTime.Parse(consTemp.Rows[0]["pedido"].ToString()).ToString("yyyy/MM/dd HH:mm") + "','" + DateTime.Parse(strDthrEnt + " " + strDtEnt).ToString("yyyy/MM/dd HH:mm") + "'," +
                    "'" + DateTime.Parse(strDthrEnt + " " + strDtEnt).ToString("yyyy/MM/dd HH:mm") + "'," + deliagendado +
                    ",'" + tipoentrega + "','PEDIDO','SELVODEX'," + idEndereco + ",'CASA','" + EscapaSql(consTemp.Rows[0]["endereco"].ToString()) +
                    "','" + EscapaSql(consTemp.Rows[0]["numero"].ToString()) + "','" + EscapaSql(consTemp.Rows[0]["bairro"].ToString()) +
                    "','" + EscapaSql(consTemp.Rows[0]["cep"].ToString()) + "','" + EscapaSql(consTemp.Rows[0]["cidade"].ToString()) +
                    "','" + EscapaSql(consTemp.Rows[0]["estado"].ToString()) + "','" + EscapaSql(whats) +
                    "','" + EscapaSql(consTemp.Rows[0]["referencia"].ToString()) + "','" + EscapaSql(pagamento) + "','SELVODEX'," + NumeroSql(taxa) +
                    "," + NumeroSql(desconto) + "," + NumeroSql(troco) + ",0,'SelvoDex " + idPedido + " / " + EscapaSql(Obs) + "',1," + pago + ",0)";

                // Returns without DesfazDelivery because no delivery row exists yet. A client or
                // address written earlier in this call stays in place.
                if (!Banco.ComandoSql(sql))
                {
                    GravaLog("Não foi possivel gravar cabeçalho de delivery " + idPedido + " - " +
                        System.Environment.NewLine + sql);
                    return false;
                }
                // Only payment code "3" gets a payment row. It uses idcond 994, the same value
                // DesfazDelivery filters on.
                if (consTemp.Rows[0]["pagamento"].ToString() == "3")
                {
                    GravaLog("inserindo pagamento para delivery " + idPedido + " - " +
                            System.Environment.NewLine);
                    sql = "Insert into dpagamentos (comanda, idcond, tipo, valor)";
                    sql = sql + " VALUES (" + numpedido.ToString();
                    sql = sql + ",994";
                    sql = sql + ",'" + EscapaSql(pagamento) + "'" + "," + NumeroSql(valorPagamento) + "";
                    sql = sql + ")";
                    // A failed payment insert is logged, and the import continues.
                    if (!Banco.ComandoSql(sql))
                    {
                        GravaLog("Não foi possivel gravar pagamento de delivery " + idPedido + " - " +
                            System.Environment.NewLine + sql);
                    }
                }
                Application.DoEvents();
                DataTable itens;
                // Reads the order items from the online database. Only rows with sacola = 1 are
                // imported, joined to the product's local code (codigopdv).
                itens = Banco.consultaOn("SELECT idelivery.*, produtos.Descricao, produtos.codigopdv from idelivery " +
                                                    "INNER JOIN produtos ON idelivery.idproduto=produtos.Codigo where idelivery.apelido = '" + Configs.apelido + "' " +
                                                     "and sacola = 1 and  idpedido = " + idPedido);
                if (itens == null)
                {
                    GravaLog("Não foi possivel encontrar produtos para o pedido " + idPedido);
                    // The header already exists at this point, so it is undone to allow a later
                    // import to start over without a duplicate.
                    DesfazDelivery(numpedido, idPedido);
                    return false;
                }
                Application.DoEvents();
                foreach (DataRow dtIt in itens.Rows)
                {
                    string obs = "";
                    string idmeia = "0";
                    string idmeiaSite = dtIt["idmeia"].ToString();
                    string obsItem = "";
                    string tempopreparo = "";
                    string monitorado = "";
                    // Preparation time and monitoring come from the local product row. When that
                    // row is missing, the item is recorded as not monitored with 0 minutes.
                    DataTable con = Banco.consulta("select tempopreparo, monitorado from produtos where produtos.codigo = " + dtIt["codigopdv"].ToString() + "");
                    if (con != null)
                    {
                        tempopreparo = con.Rows[0]["tempopreparo"].ToString();
                        // Compares the boolean's text form, so only a value that prints as "True"
                        // marks the item for kitchen monitoring.
                        if (con.Rows[0]["monitorado"].ToString() == "True")
                        {
                            monitorado = "PREPARANDO";
                        }
                        else
                        {
                            monitorado = "NÃO MONITORADO";
                        }
                    }
                    else
                    {
                        monitorado = "NÃO MONITORADO";
                        tempopreparo = "0";
                    }
                    DataTable consMeia;
                    // For a half-and-half item, the second flavour's online product code is
                    // translated to its local code. If no match is found, idmeia stays "0".
                    if (!String.IsNullOrEmpty(idmeiaSite))
                    {
                        Application.DoEvents();
                        consMeia = Banco.consultaOn("select codigopdv from produtos where produtos.apelido = '" + Configs.apelido + "' " +
                                                     "and Codigo=" + idmeiaSite + "");
                        if (consMeia != null)
                        {
                            idmeia = consMeia.Rows[0]["codigopdv"].ToString();
                        }
                    }
                    else
                    {
                        idmeia = "0";
                    }
                    // obs is still empty here, so the item note with line endings removed becomes
                    // the whole observation.
                    if (!String.IsNullOrEmpty(dtIt["OBS"].ToString()))
                    {
                        obsItem = RemoveLineEndings(dtIt["OBS"].ToString());
                        if (obs.Trim() != "")
                        {
                            obs = obs + "/ Obs :" + obsItem;
                        }
                        else
                        {
                            obs = obsItem;
                        }
                    }
                    if (obs.Trim() == "/") { obs = ""; }
                    // Quantity, price and discount go through the comma-to-dot conversion and then
                    // NumeroSql. An invalid number throws, and the catch block undoes the order.
                    sql = "Insert into idelivery (idpedido, idProduto, qtde, valor, desconto, Unidade, Obs, Lancado, status, tempoPreparo, " +
                    "idmeia,  Descricao2) VALUES (" + numpedido.ToString() +
                    "," + dtIt["codigopdv"].ToString() +
                    "," + NumeroSql(dtIt["qtde"].ToString().Replace(",", ".")) +
                    "," + NumeroSql(dtIt["valor"].ToString().Replace(",", ".")) + "," + NumeroSql(dtIt["desconto"].ToString().Replace(",", ".")) +
                    ",'UN','" + EscapaSql(obs) + "','ADMIN','" + monitorado + "'," + tempopreparo + "," + idmeia + ",'" + EscapaSql(dtIt["descricao"].ToString()) + "')";
                    if (!Banco.ComandoSql(sql))
                    {
                        GravaLog("Não foi possivel gravar item de delivery " + idPedido +
                            System.Environment.NewLine + sql);
                        // Undoes the header and any items already written, so the failed order can
                        // be imported again cleanly.
                        DesfazDelivery(numpedido, idPedido);
                        return false;
                    }
                    // grava opcionais
                    string item = "";
                    // Takes the highest idlanc for this order as the id of the item just inserted.
                    // Its options are attached to that id.
                    DataTable consultaaux = Banco.consulta("Select max(idlanc) as idItem from idelivery where idpedido = " + numpedido.ToString() + "");
                    if (consultaaux != null)
                    {
                        item = consultaaux.Rows[0]["idItem"].ToString();
                    }
                    // Options are looked up by the online item's idlanc, not the local one. The
                    // group by idObs keeps one row per option.
                    consultaaux = Banco.consultaOn("SELECT observacoes.Descricao AS descri, observacoes.Valor AS val, acrescimos.qtdAcrescimo as qtde, acrescimos.idAcrescimo " +
                                                     "FROM acrescimos INNER JOIN observacoes " +
                                                     "ON (acrescimos.idAcrescimo = observacoes.idObs)" +
                                                    "WHERE acrescimos.apelido = '" + Configs.apelido + "' and observacoes.apelido = '" + Configs.apelido + "' and " +
                                                     "ididelivery=" + dtIt["idlanc"].ToString() + " group by idObs ORDER BY acrescimos.id ASC");
                    if (consultaaux != null)
                    {
                        foreach (DataRow dtAux in consultaaux.Rows)
                        {
                            if (!String.IsNullOrEmpty(dtAux["descri"].ToString()))
                            {
                                sql = "Insert into ideliveryopc (iditemcomanda, idopcional, qtde, valor, descricao) values (";
                                // Only options with a description are written, each linked to the
                                // local item id found above.
                                sql = sql + item + "," + dtAux["idAcrescimo"].ToString() + "," + NumeroSql(dtAux["qtde"].ToString().Replace(",", ".")) + "," +
                                    NumeroSql(dtAux["val"].ToString().Replace(",", ".")) + ",'" + EscapaSql(dtAux["descri"].ToString()) + "')";
                                // A failed option insert is only logged, and the order is not
                                // undone.
                                if (!Banco.ComandoSql(sql))
                                {
                                    GravaLog("Erro gravando ideliveryopc " + idPedido);
                                }
                            }
                        }
                    }
                }
                // With production printing on and delivery-ticket printing off, comando = 1 marks
                // the order for production printing. With both settings off, neither update runs.
                if (Configs.ImpProducao && !Configs.ImpCupomEntrega)
                {
                    sql = "update delivery set comando = 1 where idpedido=" + numpedido.ToString();
                    if (!Banco.ComandoSql(sql))
                    {
                        GravaLog("Não foi possivel liberar pedido para impressão " + idPedido);
                    }
                }
                // Delivery-ticket printing releases the order and resets statusimp to 0.
                if (Configs.ImpCupomEntrega)
                {
                    sql = "Update delivery set liberado=1, statusimp=0  where idpedido=" + numpedido.ToString();
                    if (!Banco.ComandoSql(sql))
                    {
                        GravaLog("Não foi possivel liberar pedido para impressão " + idPedido);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including parse errors from DateTime.Parse, int.Parse or
                // NumeroSql, undoes the delivery rows through numpedido. Client and address rows
                // are not removed.
                GravaLog("erro importamgmcomanda " + ex.Message);
                DesfazDelivery(numpedido, idPedido);
                return false;
            }

        }

        /// <summary>
        /// Adds an online order's items to a local table tab (comanda) rather than creating a
        /// delivery. It returns the result of ConfirmaPedido, so true also means the online status
        /// was updated. Unlike ImportaVALRALINComanda, it undoes nothing on failure.
        /// </summary>
        private bool ImportaVALRALINComandaMesa(string idPedido)
        //rotna para importar pedido delivery para o VALRALINComanda
        {
            try
            {
                string sql = "";
                string whats = "";
                string NomeCliente = "";
                int numpedido = 0;
                string Comanda = "";
                string NrMesa = "";

                DataTable consulta;

                Application.DoEvents();
                // Reads through the separate tab connection. Only orders with a non-zero tab
                // number are accepted.
                DataTable consTemp = Banco.consultaOnComanda("select * from delivery where" +
                                                    " capturado = 0 and status = 'PEDIDO EFETUADO' and comanda <> 0 " +
                                                    "and apelido = '" + Configs.apelido + "' and idpedido = " + idPedido);
                if (consTemp == null)
                {
                    GravaLog("Não foi possivel encontrar o pedido, verifique se já foi finalizado ou confirmado");
                    return false;
                }
                Application.DoEvents();
                // The tab number taken from the online order identifies the local tab and is used
                // directly as a SQL number.
                Comanda = consTemp.Rows[0]["comanda"].ToString();

                NrMesa = consTemp.Rows[0]["mesa"].ToString();
                // A table number of -1 is stored as 0.
                if (NrMesa == "-1")
                {
                    NrMesa = "0";
                }
                // The tab must be registered locally, and a Status of "0" means it is deactivated.
                // Both cases stop the import before anything is written.
                sql = "Select * from cadcomanda where numero = " + Comanda;
                consulta = Banco.consulta(sql);
                if (consulta != null)
                {
                    if (consulta.Rows[0]["Status"].ToString() == "0")
                    {
                        GravaLog("Comanda " + consTemp.Rows[0]["comanda"].ToString() + ", esta inativada no VALRALINComanda, não é possível importar");
                        return false;
                    }
                }
                else
                {
                    GravaLog("Comanda " + consTemp.Rows[0]["comanda"].ToString() + ", não está cadastrada no VALRALINComanda, não é possível importar");
                    return false;
                }
                // If an open tab with this number already exists, the items are added to it and no
                // new header is created.
                sql = "Select comanda from Comanda where Comanda = " + Comanda;
                consulta = Banco.consulta(sql);
                if (consulta == null)
                {
                    // The header number follows the same rule as deliveries: the stored sequence
                    // plus one, moved past any higher idpedido already in comanda, then saved
                    // back.
                    sql = "Select max(seqcomanda) as Proximo from sequencias";
                    consulta = Banco.consulta(sql);
                    if (consulta == null)
                    {
                        numpedido = 1;
                    }
                    else
                    {
                        numpedido = int.Parse(consulta.Rows[0]["Proximo"].ToString()) + 1;
                    }
                    sql = "Select idpedido from comanda where idpedido >= " + numpedido.ToString() + " order by idpedido DESC";
                    consulta = Banco.consulta(sql);
                    if (consulta != null)
                    {
                        numpedido = int.Parse(consulta.Rows[0]["idpedido"].ToString()) + 1;
                    }
                    sql = "Update sequencias set seqcomanda = " + numpedido.ToString();
                    if (!Banco.ComandoSql(sql))
                    {
                        GravaLog("Não foi possivel gravar sequência de comanda " + idPedido);
                    }
                    string dedu = "0";
                    if (!String.IsNullOrEmpty(consTemp.Rows[0]["nomeCliente"].ToString()))
                    {
                        NomeCliente = consTemp.Rows[0]["nomeCliente"].ToString();
                    }
                    if (!String.IsNullOrEmpty(consTemp.Rows[0]["whats"].ToString()))
                    {
                        whats = consTemp.Rows[0]["whats"].ToString();
                    }
                    // The tab is opened with one occupant and no client. The customer's name and
                    // phone go into obs, and the order time becomes its start time.
                    sql = "Insert into Comanda (idpedido, idCliente, Garcon, Comanda, Ocupantes, Desconto, Inicio, Final , Valor, consumacao, ValorPG, Couvert, Servico, Mesa, obs, senha) " +
                    "VALUES(" + numpedido.ToString() + ", " + 0 + " ,'SELVODEX'," + Comanda + ",1," + dedu + ",'" +
                    DateTime.Parse(consTemp.Rows[0]["pedido"].ToString()).ToString("yyyy/MM/dd HH:mm") + "','Null',0,0,0,-1,-1," + NrMesa + ",'" + EscapaSql(NomeCliente + " " + whats) + "',0)";
                    if (!Banco.ComandoSql(sql))
                    {
                        GravaLog("Não foi possivel gravar cabeçalho de comanda " + Comanda + " - " +
                            System.Environment.NewLine + sql);
                        return false;
                    }
                }
                Application.DoEvents();
                DataTable itens;
                // Reads the items through the tab connection, with the same sacola = 1 filter as
                // deliveries.
                itens = Banco.consultaOnComanda("SELECT idelivery.*, produtos.Descricao, produtos.codigopdv from idelivery " +
                                                    "INNER JOIN produtos ON idelivery.idproduto=produtos.Codigo where idelivery.apelido = '" + Configs.apelido + "'" +
                                                    " and sacola=1 and idpedido = " + idPedido);
                if (itens == null)
                {
                    GravaLog("Não foi possivel encontrar produtos para o pedido " + idPedido);
                    return false;
                }
                Application.DoEvents();
                // Returns false before any item is written if no items are found. An opened tab
                // header stays in place.
                foreach (DataRow dtIt in itens.Rows)
                {
                    // The item observation starts with the options text from TrazerOpcionais. The
                    // item's own note is then appended after a "/ Obs.:" separator.
                    string obs = TrazerOpcionais(dtIt["idlanc"].ToString(), "COMANDA");
                    string idmeia = "0";
                    string idmeiaSite = dtIt["idmeia"].ToString();
                    string obsItem = "";
                    string tempopreparo = "";
                    string monitorado = "";
                    DataTable con = Banco.consulta("select tempopreparo, monitorado from produtos where produtos.codigo = " + dtIt["codigopdv"].ToString() + "");
                    if (con != null)
                    {
                        tempopreparo = con.Rows[0]["tempopreparo"].ToString();
                        if (con.Rows[0]["monitorado"].ToString() == "True")
                        {
                            monitorado = "PREPARANDO";
                        }
                        else
                        {
                            monitorado = "NÃO MONITORADO";
                        }
                    }
                    else
                    {
                        monitorado = "NÃO MONITORADO";
                        tempopreparo = "0";
                    }
                    DataTable consMeia;
                    if (!String.IsNullOrEmpty(idmeiaSite))
                    {
                        Application.DoEvents();
                        consMeia = Banco.consultaOnComanda("select codigopdv from produtos where produtos.apelido = '" + Configs.apelido + "' and Codigo=" + idmeiaSite + "");
                        if (consMeia != null)
                        {
                            idmeia = consMeia.Rows[0]["codigopdv"].ToString();
                        }
                    }
                    else
                    {
                        idmeia = "0";
                    }

                    if (!String.IsNullOrEmpty(dtIt["OBS"].ToString()))
                    {
                        obsItem = RemoveLineEndings(dtIt["OBS"].ToString());
                        if (obs.Trim() != "")
                        {
                            obs = obs + "/ Obs.:" + obsItem;
                        }
                        else
                        {
                            obs = obsItem;
                        }
                    }
                    if (obs.Trim() == "/") { obs = ""; }
                    // Items are linked by tab number rather than idpedido. The discount is fixed
                    // at 0, and each item's time is the order time.
                    sql = "Insert into ItemComanda (Comanda, idProduto, qtde, valor, desconto, " +
                    "Unidade, Obs, Lancado, idvend, Status, Descricao2, Tempopreparo, Etiqueta, Impresso, idmeia, DataHora) " +
                    "VALUES (" + Comanda + "," + dtIt["codigopdv"].ToString() +
                    "," + NumeroSql(dtIt["qtde"].ToString().Replace(",", ".")) +
                    "," + NumeroSql(dtIt["valor"].ToString().Replace(",", ".")) + ",0" +
                    ",'UN','" + EscapaSql(obs) + "','SELVODEX',999,'" + monitorado +
                    "','" + EscapaSql(dtIt["descricao"].ToString()) + "'," + tempopreparo + ",0,0," + idmeia + ",'" + DateTime.Parse(consTemp.Rows[0]["pedido"].ToString()).ToString("yyyy/MM/dd HH:mm") + "')";
                    // A failed item insert is only logged, and the loop goes on to the next item.
                    if (!Banco.ComandoSql(sql))
                    {
                        GravaLog("Não foi possivel gravar item de COMANDA " + Comanda +
                            System.Environment.NewLine + sql);
                    }
                }
                // Sets the tab status to 2 and writes the table number, whether the tab was opened
                // here or already existed.
                sql = "Update comanda set status=2, mesa = " + NrMesa + " where comanda=" + Comanda;
                if (!Banco.ComandoSql(sql))
                {
                    GravaLog("Não foi possivel liberar pedido para impressão pedido " + idPedido + " comanda " + Comanda);
                }
                // consulta holds the last result table read through it.
                if (consulta != null)
                {
                    consulta.Dispose();
                }
                if (itens != null)
                {
                    itens.Dispose();
                }
                if (consTemp != null)
                {
                    consTemp.Dispose();
                }
                // The online order is marked accepted only after the local writes. A failure there
                // makes this method return false even though the items are already recorded.
                return ConfirmaPedido(idPedido, "COMANDA");
            }
            catch (Exception ex)
            {
                GravaLog("erro importamgmcomanda mesa " + ex.Message);
                return false;
            }

        }
        /// <summary>
        /// For "DELIVERY", writes through the ComandoSqlOn connection and also notifies the
        /// customer and shows a tray balloon. Any other value uses the tab connection and sends no
        /// notifications. The status update runs before the log insert, and a failure in either one
        /// returns false.
        /// </summary>
        private bool ConfirmaPedido(string nPedido, string tipo)
        {
            try
            {
                if (tipo == "DELIVERY")
                {
                    if (!Banco.ComandoSqlOn("Update delivery set status = 'PEDIDO ACEITO' where idpedido = " + nPedido + " " +
                        "and apelido = '" + Configs.apelido + "'"))
                    {
                        GravaLog("Não foi possivel atualizar o status do pedido no SelvoDex " + nPedido);
                        return false;
                    }
                    GravaLog("Pedido confirmado " + nPedido);
                    // CONVERT_TZ shifts the server's now() from UTC to the store's configured
                    // offset before it is stored as the log time.
                    if (!Banco.ComandoSqlOn("insert into logdelivery (idpedido, status, data,  apelido) values " +
                        "(" + nPedido + ",'PEDIDO ACEITO', CONVERT_TZ(now(), '+00:00', '" + Configs.TimeZoneEmp + "'), '" + Configs.apelido + "')"))
                    {
                        GravaLog("Não foi possivel atualizar o status de log do pedido no SelvoDex () " + nPedido);
                        return false;
                    }
                    GravaLog("Log de Pedido confirmado " + nPedido);
                    // Notifications go out only after both the status update and the log insert
                    // succeed.
                    NotificaClienteAPP(nPedido, "seu pedido foi confirmado e está sendo preparado. Obrigado pela compra");
                    NotificaPorBalao("SelvoDex", "PEDIDO " + nPedido + " CONFIRMADO COM SUCESSO!", ToolTipIcon.Info);
                }
                else
                {
                    if (!Banco.ComandoSqlOnComanda("Update delivery set status = 'PEDIDO ACEITO' where idpedido = " + nPedido + " " +
                        "and apelido = '" + Configs.apelido + "'"))
                    {
                        GravaLog("Não foi possivel atualizar o status do pedido no SelvoDex " + nPedido);
                        return false;
                    }
                    GravaLog("Pedido confirmado " + nPedido);
                    if (!Banco.ComandoSqlOnComanda("insert into logdelivery (idpedido, status, data,  apelido) values " +
                        "(" + nPedido + ",'PEDIDO ACEITO', CONVERT_TZ(now(), '+00:00', '" + Configs.TimeZoneEmp + "'), '" + Configs.apelido + "')"))
                    {
                        GravaLog("Não foi possivel atualizar o status de log do pedido no SelvoDex () " + nPedido);
                        return false;
                    }
                    GravaLog("Log de Pedido confirmado " + nPedido);
                }
                return true;
            }
            catch (Exception ex)
            {
                GravaLog("erro ConfirmaPedido " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Sets the online status to refused and logs the reason. Failures are shown in a message
        /// box rather than written to the log, and the log insert is attempted only if the status
        /// update succeeded. It works only through the ComandoSqlOn connection.
        /// </summary>
        private bool NegaPedido(string nPedido, string justificativa)
        {
            if (!Banco.ComandoSqlOn("Update delivery set status = 'PEDIDO NEGADO' where idpedido = " + nPedido + " and apelido = '" + Configs.apelido + "'"))
            {
                MessageBox.Show("Não foi possivel atualizar o status do pedido no SelvoDex", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (!Banco.ComandoSqlOn("insert into logdelivery (idpedido, status, comentario, data, apelido) values " +
                " ( " + nPedido + ",'PEDIDO NEGADO', '" + EscapaSql(justificativa) + "', CONVERT_TZ(now(),'+00:00','" + Configs.TimeZoneEmp + "'), '" + Configs.apelido + "')"))
            {
                MessageBox.Show("Não foi possivel atualizar o status de log do pedido no SelvoDex (2)", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private string TrazerOpcionais(string idItem, string tipo)
        {
            try
            {
                string descri = "";
                DataTable consultaAux;
                string sql = "SELECT observacoes.Descricao AS descri, observacoes.Valor AS val, acrescimos.qtdAcrescimo as qtde, acrescimos.idAcrescimo " +
                                                    "FROM acrescimos INNER JOIN observacoes " +
                                                    "ON (acrescimos.idAcrescimo = observacoes.idObs)" +
                                                    "WHERE acrescimos.apelido = '" + Configs.apelido + "' and observacoes.apelido = '" + Configs.apelido + "' and " +
                                                    "ididelivery=" + idItem + " group by idObs ORDER BY acrescimos.id ASC";
                // Only "DELIVERY" reads through the delivery connection. Every other tipo uses the
                // tab connection.
                if (tipo == "DELIVERY")
                {
                    consultaAux = Banco.consultaOn(sql);
                }
                else
                {
                    consultaAux = Banco.consultaOnComanda(sql);
                }

                if (consultaAux == null)
                {
                    return "";
                }
                foreach (DataRow dtAux in consultaAux.Rows)
                {
                    // Rows without a description are skipped, so they add no separator.
                    if (!String.IsNullOrEmpty(dtAux["descri"].ToString()))
                    {
                        if (descri == "")
                        {
                            if (!String.IsNullOrEmpty(dtAux["qtde"].ToString()))
                            {
                                // The first option has no leading "/". Each later option is
                                // prefixed with "/" so the parts stay split on one line.
                                descri = descri + "*   " + dtAux["qtde"].ToString() + " x " + dtAux["descri"].ToString();
                            }
                            else
                            {
                                descri = descri + "*   " + dtAux["descri"].ToString();
                            }
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(dtAux["qtde"].ToString()))
                            {
                                descri = descri + "/*   " + dtAux["qtde"].ToString() + " x " + dtAux["descri"].ToString();
                            }
                            else
                            {
                                descri = descri + "/*   " + dtAux["descri"].ToString();
                            }
                        }
                    }
                }
                // A result that is only "/" is cleared.
                if (descri.Trim() == "/") { descri = ""; }
                return descri;
            }
            catch (Exception ex)
            {
                GravaLog("erro TrazerOpcionais " + ex.Message);
                return "Erro opcionais";
            }
        }


    }
}
