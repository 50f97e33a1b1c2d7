namespace AlviRio
{
    /// <summary>
    /// Um horário de funcionamento: dia da semana (domingo = 0), hora inicial e final, e o tipo
    /// ("D" delivery, "C" cardápio).
    /// </summary>
    public class Horarios
    {
        public int Dia { get; set; }
        public string Hora1 { get; set; }
        public string Hora2 { get; set; }
        public string Tipo { get; set; }

        public Horarios(int dia, string hora1, string hora2, string tipo)
        {
            Dia = dia;
            Hora1 = hora1;
            Hora2 = hora2;
            Tipo = tipo;
        }
    }

    /// <summary>
    /// Aviso de novo pedido recebido pelo WebSocket.
    /// </summary>
    public class PedidoJsonSocket
    {
        public string pedido { get; set; }
        public string apelido { get; set; }
    }

    /// <summary>
    /// Retorno de EnviaConsumoComanda, um item por comanda enviada.
    /// </summary>
    public class ResultadoJson
    {
        public string Comanda { get; set; }
        public string Status { get; set; }
    }
}
