/*
 * Exercises CfdiCancellationService and ConsultaCFDIServiceClient against StubService. StubFixture
 * hosts it once for the whole test class, on port 18731, loaded from facturas.txt in the output
 * folder. Cancel fixes the user, RFC and certificate, and lets each test vary the password, key
 * password, key file and UUIDs. The single stub instance keeps its cancellations across all tests
 * of the class, so each test that really cancels uses its own UUID. ConsultaFollowsCancellation
 * also needs its invoice to still be in force when it starts.
 */
using System;
using System.IO;
using System.ServiceModel;
using App.Xml;
using App.Xml.Environments;
using MiteRia.Returns;
using MiteRia.srvSatConsultaQR;
using MiteRia.Stubs;
using Xunit;

namespace MiteRia.Tests
{
    // Hosts the stand-in server on the port that App.config names.
    public sealed class StubFixture : IDisposable
    {
        /// <summary>
        /// Opened when xUnit constructs the fixture, before the first test of the class, and closed
        /// by Dispose after the last one.
        /// </summary>
        private readonly ServiceHost host = StubService.Start(18731, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "facturas.txt"));

        public void Dispose()
        {
            host.Close();
        }
    }

    // data/prueba.cer and data/prueba.key (password 12345678a), RFC EKU9003173C9, were made with:
    // openssl req -x509 -newkey rsa:2048 -nodes -keyout k.pem -out c.pem -days 36500 -subj "/CN=EMISOR DE PRUEBA/x500UniqueIdentifier=EKU9003173C9 \/ XIQB891116QE4"
    // openssl x509 -in c.pem -outform DER -out prueba.cer
    // openssl pkcs8 -topk8 -in k.pem -outform DER -out prueba.key -v2 des3 -v2prf hmacWithSHA1 -passout pass:12345678a
    public class CancellationTests : IClassFixture<StubFixture>
    {
        /// <summary>
        /// prueba.cer and prueba.key are read from a data folder beside the test assembly, so they
        /// must be copied to the output.
        /// </summary>
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        /// <summary>
        /// Returns exactly what CancelCfdi returns. The error text starts empty and is discarded
        /// afterwards, so failures are checked through the result or a thrown exception.
        /// </summary>
        private static ReturnCancelacion Cancel(string password, string passwordKey, string key, params string[] uuids)
        {
            string error = "";
            return new CfdiCancellationService().CancelCfdi(ref error, uuids, "demo", password, "EKU9003173C9",
                Path.Combine(Data, "prueba.cer"), Path.Combine(Data, key), passwordKey, ServiceEnvironment.Development);
        }

        [Fact]
        public void CancelsKnownAndReportsUnknownUuid()
        {
            // The first UUID must be listed in facturas.txt with issuer EKU9003173C9 and the
            // second must not be listed. The stub then answers 201 and 205, in the same order the
            // UUIDs were sent.
            ReturnCancelacion result = Cancel("demo2026", "12345678a", "prueba.key", "6F2A9C41-0B7D-4E3A-9F1C-2D5B8E7A4C10", "00000000-0000-0000-0000-000000000000");

            Assert.True(result.IsCancelado);
            Assert.Equal("EKU9003173C9", result.AcuseBE.Rfc);
            Assert.Equal("201", result.AcuseBE.AcuseDetalle[0].Status);
            Assert.Equal("UUID Cancelado Exitosamente", result.AcuseBE.AcuseDetalle[0].Mensaje);
            Assert.Equal("205", result.AcuseBE.AcuseDetalle[1].Status);
            Assert.Equal("UUID No Existe", result.AcuseBE.AcuseDetalle[1].Mensaje);
        }

        [Fact]
        public void ErrorPaths()
        {
            // A wrong account password makes the stub raise fault 301 before it opens the pfx.
            // That fault comes back in the result rather than as an exception.
            ReturnCancelacion fault = Cancel("wrong", "12345678a", "prueba.key", "6F2A9C41-0B7D-4E3A-9F1C-2D5B8E7A4C10");
            Assert.False(fault.IsCancelado);
            Assert.Equal("301", fault.CodigoError);
            Assert.Equal("Autenticacion-Usuario o contraseña incorrectos", fault.ErrorDetalle);

            // Assert.Throws matches the exact type, so this also checks that a wrong key password
            // surfaces as a plain Exception whose message starts with ErrorObteniendoToken.
            Exception token = Assert.Throws<Exception>(() => Cancel("demo2026", "wrong", "prueba.key", "6F2A9C41-0B7D-4E3A-9F1C-2D5B8E7A4C10"));
            Assert.StartsWith(NameLookup.ErrorObteniendoToken, token.Message);

            // A key path that does not exist gives exactly ErrorArchivosCerKey, with nothing
            // appended.
            Exception files = Assert.Throws<Exception>(() => Cancel("demo2026", "12345678a", "missing.key", "6F2A9C41-0B7D-4E3A-9F1C-2D5B8E7A4C10"));
            Assert.Equal(NameLookup.ErrorArchivosCerKey, files.Message);

            // With no UUIDs the stub sets status 803 and adds no folios. The result still counts
            // as cancelled, and the code lands in AcuseBE.Status rather than in AcuseDetalle.
            ReturnCancelacion empty = Cancel("demo2026", "12345678a", "prueba.key");
            Assert.True(empty.IsCancelado);
            Assert.Equal("803", empty.AcuseBE.Status);
            Assert.StartsWith("Debe existir por lo menos un Elemento UUID", empty.AcuseBE.Mensaje);
        }

        [Fact]
        public void ConsultaFollowsCancellation()
        {
            // tt is zero-padded with six decimals. The stub parses it as a decimal, so it must
            // equal, as a number, the total listed for this UUID in facturas.txt.
            const string expresion = "?re=EKU9003173C9&rr=XAXX010101000&tt=0000000580.500000&id=A1B2C3D4-E5F6-4A7B-8C9D-0E1F2A3B4C5D";
            var client = new ConsultaCFDIServiceClient();

            Acuse vigente = client.Consulta(expresion);
            Assert.Equal("S - Comprobante obtenido satisfactoriamente.", vigente.CodigoEstatus);
            Assert.Equal("Vigente", vigente.Estado);

            // The next Consulta sees Cancelado because both stub services share one set of
            // cancelled UUIDs.
            Assert.True(Cancel("demo2026", "12345678a", "prueba.key", "A1B2C3D4-E5F6-4A7B-8C9D-0E1F2A3B4C5D").IsCancelado);
            Assert.Equal("Cancelado", client.Consulta(expresion).Estado);

            // Only the total changes, and one mismatched field is enough for a not-found answer.
            Acuse otroTotal = client.Consulta(expresion.Replace("580.5", "581.5"));
            Assert.Equal("N - 602: Comprobante no encontrado.", otroTotal.CodigoEstatus);
            Assert.Equal("No Encontrado", otroTotal.Estado);
        }
    }
}
