// Stand-in for two services that can't be reached here: the provider's cancellation web service
// (BRALADOR.cancelaCFDI) and SAT's ConsultaCFDIService. It answers from the account and the
// invoices in facturas.txt (or the file given as the second argument) and keeps the cancellations
// in memory for the run. Start: mono MiteRia.Stubs.exe <port> [data file]
namespace MiteRia.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using MiteRia.srvBraladorTimbrador;
    using MiteRia.srvSatConsultaQR;
    using Org.BouncyCastle.Crypto;
    using Org.BouncyCastle.Pkcs;
    using Org.BouncyCastle.Security;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public sealed class StubService : BRALADOR, IConsultaCFDIService
    {
        private string usuario;
        private string password;
        // UUID: issuer RFC, receiver RFC, total.
        private readonly Dictionary<string, string[]> facturas = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> canceladas = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public StubService(string dataPath)
        {
            foreach (string line in File.ReadAllLines(dataPath))
            {
                string[] campos = line.Split('|');
                if (campos[0] == "cuenta")
                {
                    usuario = campos[1];
                    password = campos[2];
                }
                else if (campos[0] == "factura")
                {
                    facturas[campos[1]] = new[] { campos[2], campos[3], campos[4] };
                }
            }
        }

        public static ServiceHost Start(int port, string dataPath)
        {
            var host = new ServiceHost(new StubService(dataPath), new Uri("http://localhost:" + port + "/"));
            host.AddServiceEndpoint(typeof(BRALADOR), new BasicHttpBinding(), "cancelacion");
            host.AddServiceEndpoint(typeof(IConsultaCFDIService), new BasicHttpBinding(), "ConsultaCFDIService.svc");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]), args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "facturas.txt"));
            Console.WriteLine("Escuchando en http://localhost:" + args[0] + "/ (Ctrl+C para terminar)");
            Thread.Sleep(Timeout.Infinite);
        }

        public string cancelaCFDI(string usuario, string password, string rfcEmisor, string pfxBase64, string passwordPfx, string[] uuids)
        {
            if (usuario != this.usuario || password != this.password)
            {
                throw Fault("301", "Autenticacion", "Usuario o contraseña incorrectos");
            }
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            try
            {
                store.Load(new MemoryStream(Convert.FromBase64String(pfxBase64)), passwordPfx.ToCharArray());
            }
            catch (Exception ex)
            {
                throw Fault("302", "Certificado", "El pfx no abre con su contraseña: " + ex.Message);
            }
            AsymmetricKeyParameter key = store.GetKey(store.Aliases.First(store.IsKeyEntry)).Key;

            var doc = new XmlDocument();
            XmlNode acuse = doc.AppendChild(doc.CreateElement("Acuse"));
            XmlElement detalles = doc.CreateElement("detalles");
            detalles.SetAttribute("Fecha", DateTime.Now.ToString("s", CultureInfo.InvariantCulture));
            detalles.SetAttribute("rfcEmisor", rfcEmisor);
            if (uuids == null || uuids.Length == 0)
            {
                detalles.SetAttribute("status", "803");
            }
            foreach (string uuid in uuids ?? new string[0])
            {
                string[] factura;
                string estatus = !facturas.TryGetValue(uuid, out factura) ? "205"
                    : !string.Equals(factura[0], rfcEmisor, StringComparison.OrdinalIgnoreCase) ? "203"
                    : canceladas.Add(uuid) ? "201" : "202";
                XmlNode folios = detalles.AppendChild(doc.CreateElement("folios"));
                folios.AppendChild(doc.CreateElement("UUID")).InnerText = uuid;
                folios.AppendChild(doc.CreateElement("EstatusUUID")).InnerText = estatus;
            }
            acuse.AppendChild(detalles);

            ISigner signer = SignerUtilities.GetSigner("SHA256withRSA");
            signer.Init(true, key);
            byte[] data = Encoding.UTF8.GetBytes(detalles.OuterXml);
            signer.BlockUpdate(data, 0, data.Length);
            acuse.AppendChild(doc.CreateElement("Signature")).InnerText = Convert.ToBase64String(signer.GenerateSignature());
            return doc.OuterXml;
        }

        private static FaultException<BraladorException> Fault(string codigo, string error, string message)
        {
            return new FaultException<BraladorException>(new BraladorException { codigo = codigo, error = error, message = message }, message);
        }

        public Acuse Consulta(string expresionImpresa)
        {
            // ?re=<issuer RFC>&rr=<receiver RFC>&tt=<total>&id=<UUID>, alone or at the end of a URL.
            var campos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string par in expresionImpresa.Substring(expresionImpresa.IndexOf('?') + 1).Split('&'))
            {
                string[] campo = par.Split(new[] { '=' }, 2);
                campos[campo[0]] = campo.Length > 1 ? campo[1] : "";
            }
            string id, re, rr, tt;
            string[] factura;
            decimal total;
            if (campos.TryGetValue("id", out id) && facturas.TryGetValue(id, out factura)
                && campos.TryGetValue("re", out re) && string.Equals(re, factura[0], StringComparison.OrdinalIgnoreCase)
                && campos.TryGetValue("rr", out rr) && string.Equals(rr, factura[1], StringComparison.OrdinalIgnoreCase)
                && campos.TryGetValue("tt", out tt) && decimal.TryParse(tt, NumberStyles.Number, CultureInfo.InvariantCulture, out total)
                && total == decimal.Parse(factura[2], CultureInfo.InvariantCulture))
            {
                bool cancelada = canceladas.Contains(id);
                // Any invoice that is found and not yet cancelled is reported as cancelable
                // without acceptance. SAT's real service can also answer "Cancelable con
                // aceptación", meaning the receiver must accept.
                return new Acuse
                {
                    CodigoEstatus = "S - Comprobante obtenido satisfactoriamente.",
                    Estado = cancelada ? "Cancelado" : "Vigente",
                    EsCancelable = cancelada ? "No cancelable" : "Cancelable sin aceptación",
                    EstatusCancelacion = cancelada ? "Cancelado sin aceptación" : ""
                };
            }
            return new Acuse { CodigoEstatus = "N - 602: Comprobante no encontrado.", Estado = "No Encontrado" };
        }
    }
}
