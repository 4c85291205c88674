// This file stands in for the game's promo-code server (promocode2.php), which is not available here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PromoServer
{
    public class Servidor
    {
        private readonly TcpListener listener;
        private readonly HashSet<string> codigos;

        public int Puerto { get; }

        private Servidor(TcpListener listener, IEnumerable<string> codigos)
        {
            this.listener = listener;
            this.codigos = new HashSet<string>(
                codigos.Select(c => c.Trim()).Where(c => c.Length > 0), StringComparer.OrdinalIgnoreCase);
            Puerto = ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        // puerto 0 = any free port.
        public static Servidor Iniciar(int puerto, IEnumerable<string> codigos)
        {
            var listener = new TcpListener(IPAddress.Loopback, puerto);
            listener.Start();
            var servidor = new Servidor(listener, codigos);
            Task.Run(servidor.Aceptar);
            return servidor;
        }

        private async Task Aceptar()
        {
            while (true)
            {
                TcpClient cliente;
                try { cliente = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Atender(cliente));
            }
        }

        private void Atender(TcpClient cliente)
        {
            using (cliente)
            {
                try
                {
                    NetworkStream red = cliente.GetStream();
                    string lineaPeticion = LeerLinea(red);
                    if (string.IsNullOrEmpty(lineaPeticion)) return;
                    int largo = 0;
                    string linea;
                    while (!string.IsNullOrEmpty(linea = LeerLinea(red)))
                    {
                        int dosPuntos = linea.IndexOf(':');
                        if (dosPuntos <= 0) continue;
                        string nombre = linea.Substring(0, dosPuntos).Trim();
                        string valor = linea.Substring(dosPuntos + 1).Trim();
                        if (nombre.Equals("Content-Length", StringComparison.OrdinalIgnoreCase)) int.TryParse(valor, out largo);
                    }
                    byte[] cuerpo = new byte[Math.Max(0, largo)];
                    for (int leidos = 0, n; leidos < cuerpo.Length; leidos += n)
                        if ((n = red.Read(cuerpo, leidos, cuerpo.Length - leidos)) == 0) break;

                    // Any request line form is taken: "POST http://promo.example/promocode2.php HTTP/1.1" (proxy form) or "POST /promocode2.php HTTP/1.1".
                    Responder(red, "200 OK", EsValido(Encoding.UTF8.GetString(cuerpo)) ? "YES" : "NO");
                }
                catch (Exception) { } // broken or timed-out connection: just drop it
            }
        }

        private bool EsValido(string formulario)
        {
            foreach (string par in formulario.Split('&'))
            {
                int igual = par.IndexOf('=');
                string nombre = Decodificar(igual < 0 ? par : par.Substring(0, igual));
                if (nombre == "promocode" && igual >= 0)
                    return codigos.Contains(Decodificar(par.Substring(igual + 1)).Trim());
            }
            return false;
        }

        private static string Decodificar(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));

        private static string LeerLinea(Stream red)
        {
            var bytes = new List<byte>();
            int b;
            while ((b = red.ReadByte()) != -1 && b != '\n')
                if (b != '\r') bytes.Add((byte)b);
            return Encoding.ASCII.GetString(bytes.ToArray());
        }

        private static void Responder(Stream red, string estado, string cuerpo)
        {
            byte[] datos = Encoding.UTF8.GetBytes(cuerpo);
            byte[] cabecera = Encoding.ASCII.GetBytes("HTTP/1.1 " + estado + "\r\nContent-Type: text/plain\r\nContent-Length: " + datos.Length + "\r\nConnection: close\r\n\r\n");
            red.Write(cabecera, 0, cabecera.Length);
            red.Write(datos, 0, datos.Length);
        }

        // dotnet run --project stubs/PromoServer -- [PORT] [CODES_FILE]
        static void Main(string[] args)
        {
            int puerto = args.Length > 0 ? int.Parse(args[0]) : 8089;
            string archivo = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "codigos.txt");
            var codigos = File.ReadAllLines(archivo).Where(l => !l.TrimStart().StartsWith("#"));
            Servidor servidor = Iniciar(puerto, codigos);
            Console.WriteLine("PromoServer listening on http://127.0.0.1:" + servidor.Puerto);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
