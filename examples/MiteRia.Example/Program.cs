/*
 * Runs one of two commands. "cancelar" sends the account, RFC, certificate, key and any UUIDs to
 * CfdiCancellationService in the Development environment, then prints the result and the
 * acknowledgement. "consultar" sends one expression to ConsultaCFDIServiceClient and prints the
 * four status fields it returns. Any other arguments print the usage lines and give exit code 1.
 */
using System;
using System.Linq;
using App.Xml;
using App.Xml.Environments;
using MiteRia.Cancelacion;
using MiteRia.Returns;
using MiteRia.srvSatConsultaQR;
using Acuse = MiteRia.srvSatConsultaQR.Acuse;

namespace MiteRia.Example
{
    // cancelar <usuario> <password> <rfc> <.cer> <.key> <key password> <uuid>...
    // consultar "<expresion>"
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length >= 7 && args[0] == "cancelar")
            {
                string error = "";
                // args[1] to args[6] are user, password, RFC, .cer path, .key path and key
                // password, and Skip(7) takes whatever follows as UUIDs. Nine arguments give two
                // UUIDs; exactly seven give an empty array.
                ReturnCancelacion result = new CfdiCancellationService().CancelCfdi(ref error, args.Skip(7).ToArray(), args[1], args[2], args[3], args[4], args[5], args[6], ServiceEnvironment.Development);
                Console.WriteLine("IsCancelado: " + result.IsCancelado);
                Console.WriteLine("CodigoError: " + result.CodigoError);
                Console.WriteLine("ErrorDetalle: " + result.ErrorDetalle);
                // An acknowledgement with Status set prints as one line; otherwise its per-UUID
                // details are listed. A null acknowledgement prints nothing more.
                if (result.AcuseBE != null && result.AcuseBE.Status != null)
                    Console.WriteLine("Acuse: " + result.AcuseBE.Status + " " + result.AcuseBE.Mensaje);
                else if (result.AcuseBE != null)
                    foreach (AcuseDetalle detalle in result.AcuseBE.AcuseDetalle)
                        Console.WriteLine(detalle.UUID + ": " + detalle.Status + " " + detalle.Mensaje);
                // Exit code 0 only means the call returned, not that any UUID was cancelled.
                return 0;
            }
            // Exactly two arguments are required. The expression contains '&', so it must be
            // quoted for the shell to pass it as a single argument.
            if (args.Length == 2 && args[0] == "consultar")
            {
                Acuse acuse = new ConsultaCFDIServiceClient().Consulta(args[1]);
                Console.WriteLine("CodigoEstatus: " + acuse.CodigoEstatus);
                Console.WriteLine("EsCancelable: " + acuse.EsCancelable);
                Console.WriteLine("Estado: " + acuse.Estado);
                Console.WriteLine("EstatusCancelacion: " + acuse.EstatusCancelacion);
                return 0;
            }
            Console.WriteLine("cancelar <usuario> <password> <rfc> <.cer> <.key> <key password> <uuid>...");
            Console.WriteLine("consultar \"<expresion>\"");
            return 1;
        }
    }
}
