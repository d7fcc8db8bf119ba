/*
 * Cancels one or more UUIDs through the BRALADOR SOAP client and turns the reply into a
 * ReturnCancelacion. CancelCfdi checks the certificate and key files, obtains a token and builds a
 * PFX beside the certificate. It then points the client at the development or production URL and
 * sends the PFX as Base64 with the UUIDs. The returned XML is parsed by GetAcuse, which uses
 * GetErrorCodeMap to attach messages to status codes. Failures before the client exists are
 * thrown; later ones are folded into the result and appended to the caller's error string.
 */
namespace App.Xml
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Xml;
    using MiteRia.Cancelacion;
    using MiteRia.Returns;
    using MiteRia.srvBraladorTimbrador;
    using System.IO;
    using System.Threading;

    /// <summary>
    /// Envia un CFDI a Cancelar
    /// </summary>
    internal sealed class CfdiCancellationService
    {

        public CfdiCancellationService()
        {
            // Sets the culture of the calling thread, not just this object, and it stays set
            // afterwards. DateTime.Parse in GetAcuse reads the acuse Fecha with the current
            // culture, so it parses as en-US only while CancelCfdi runs on the thread that built
            // this service.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
        }

        /// <summary>
        /// Envia un CFDI a Cancelar
        /// </summary>
        /// <param name="error"></param>
        /// <param name="UUIDS"></param>
        /// <param name="Usuario"></param>
        /// <param name="Password"></param>
        /// <param name="RFCEmisor"></param>
        /// <param name="RutadelCer"></param>
        /// <param name="RutadelKey"></param>
        /// <param name="PasswordKey"></param>
        /// <param name="opcWebService"></param>
        /// <returns></returns>
        public ReturnCancelacion CancelCfdi(ref string error, string[] UUIDS, string Usuario, string Password, string RFCEmisor, string RutadelCer, string RutadelKey, string PasswordKey, Environments.ServiceEnvironment opcWebService)
        {
            // Working folder under the application data directory, passed to both signature calls
            // for their intermediate files.
            string RutadeGeneracionTemporal = Path.Combine(PathProvider.DirAppData(), NameLookup.CarpetaTemporal);

            // Either file failing its extension check stops the call before any token, PFX or
            // network work is done.
            if (!FileUtilities.ValidarArchivo(RutadelCer, NameLookup.ExtensionCer) || !FileUtilities.ValidarArchivo(RutadelKey, NameLookup.ExtensionKey))
            {
                throw new Exception(NameLookup.ErrorArchivosCerKey);
            }

            // The token is requested with the current local time; on failure the callee fills
            // error, which is appended to the thrown message.
            if (!SignatureService.GetTokenTimbradoPac(RutadelCer, RutadelKey, PasswordKey, RFCEmisor, DateTime.Now, RutadeGeneracionTemporal, ref error))
            {
                throw new Exception(NameLookup.ErrorObteniendoToken + error);
            }

            // The converted certificate is written next to the original: the last three characters
            // of the certificate path are replaced by NameLookup.ExtensionPfx, so the path must end
            // in a three-character extension. PasswordKey is passed by reference and may come back
            // changed; the changed value is the one sent to the service.
            string RutadelCerpfxNuevo = RutadelCer.Substring(0, RutadelCer.Length - 3) + NameLookup.ExtensionPfx;
            if (!SignatureService.GetSelloCertificado(RutadelCer, RutadelKey, ref PasswordKey, RutadelCerpfxNuevo, ref error, RutadeGeneracionTemporal))
            {
                throw new Exception(NameLookup.ErrorGenerandoPfx + error);
            }

            // The client is created only after all local preparation succeeds, so the exceptions
            // above never leave a channel to close.
            var client = new BRALADORClient();

            // Only these two environments are handled; any other value keeps the endpoint the
            // client was constructed with.
            switch (opcWebService)
            {
                case Environments.ServiceEnvironment.Development:
                    // An https address needs a binding with Transport security, so the binding is
                    // replaced; a plain http address keeps the client's existing binding.
                    if (NameLookup.URL_DEV.StartsWith("https:"))
                    {
                        System.ServiceModel.BasicHttpBinding validacionhttps = new System.ServiceModel.BasicHttpBinding();
                        validacionhttps.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                        client.Endpoint.Address = new System.ServiceModel.EndpointAddress(NameLookup.URL_DEV);
                        client.Endpoint.Binding = validacionhttps;
                    }
                    else
                    {
                        client.Endpoint.Address = new System.ServiceModel.EndpointAddress(NameLookup.URL_DEV);
                    }
                    break;
                case Environments.ServiceEnvironment.Production:
                    // Same rule as development: only an https URL swaps in a Transport-secured
                    // binding.
                    if (NameLookup.URL_PROD.StartsWith("https:"))
                    {
                        System.ServiceModel.BasicHttpBinding validacionhttps = new System.ServiceModel.BasicHttpBinding();
                        validacionhttps.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                        client.Endpoint.Address = new System.ServiceModel.EndpointAddress(NameLookup.URL_PROD);
                        client.Endpoint.Binding = validacionhttps;
                    }
                    else
                    {
                        client.Endpoint.Address = new System.ServiceModel.EndpointAddress(NameLookup.URL_PROD);
                    }
                    break;
            }

            string Retorno = "";
            ReturnCancelacion ReturnCancelacion = new ReturnCancelacion();

            try
            {
                // Checked inside the try so a missing PFX becomes a failed result with the local
                // error code instead of an exception to the caller.
                if (!File.Exists(RutadelCerpfxNuevo))
                    throw new Exception(NameLookup.ErrorPfxNoEncontrado);

                // PasswordKey here is the value possibly rewritten by GetSelloCertificado, sent
                // together with the PFX contents as Base64.
                Retorno = client.cancelaCFDI(Usuario, Password, RFCEmisor, FileUtilities.LeerFileToBase64(RutadelCerpfxNuevo), PasswordKey, UUIDS);
                // Any exception from GetAcuse lands in the general catch below, so a reply that
                // returns but cannot be parsed still ends with IsCancelado false. IsCancelado true
                // means the call returned and the acuse parsed, not that each UUID was cancelled;
                // per-UUID codes such as "202" sit in AcuseDetalle.
                ReturnCancelacion.AcuseBE = GetAcuse(Retorno, ref error);
                ReturnCancelacion.IsCancelado = true;
                ReturnCancelacion.CodigoError = "";
                ReturnCancelacion.ErrorDetalle = "";
            }
            catch (FaultException<BraladorException> ex)
            {
                // Service faults carry a code plus two texts, joined with a dash: error "A" and
                // message "B" give "A-B".
                ReturnCancelacion.CodigoError = ex.Detail.codigo;
                ReturnCancelacion.ErrorDetalle = ex.Detail.error + "-" + ex.Detail.message;
                ReturnCancelacion.IsCancelado = false;
                error = error + ReturnCancelacion.ErrorDetalle;
            }
            catch (Exception ex)
            {
                // Local failures share one fixed code string so callers can tell them from service
                // fault codes.
                ReturnCancelacion.IsCancelado = false;
                ReturnCancelacion.CodigoError = "Mensage desde Local";
                ReturnCancelacion.ErrorDetalle = ex.Message;
                error = error + "Error al Cancelar el CFDI, Exception:" + ex.Message;
            }
            finally
            {
                // Close on a channel that is not open can throw, so any other state is aborted
                // instead.
                if (client.State == CommunicationState.Opened)
                    client.Close();
                else
                    client.Abort();
            }
            return ReturnCancelacion;
        }

        /// <summary>
        /// Translates a status code into a readable message; an unknown code is returned unchanged,
        /// so "999" maps to "999".
        /// </summary>
        private static string GetErrorCodeMap(string codigo)
        {
            string mensage = "";
            switch (codigo)
            {
                case "201":
                    mensage = "UUID Cancelado Exitosamente";
                    break;
                case "202":
                    mensage = "UUID Cancelado Previamente";
                    break;
                case "203":
                    mensage = "UUID No Corresponde el Emisor";
                    break;
                case "204":
                    mensage = "UUID No Aplicable a cancelación";
                    break;
                case "205":
                    mensage = "UUID No Existe";
                    break;
                case "708":
                    mensage = "No se pudo conectar al SAT";
                    break;
                case "801":
                    mensage = "Fecha de la firma incorrecta, la firma del comprobante un máximo de 72 horas posterior a la emisión. Error en la fecha o la fecha ya expiró más de 72 horas. ";
                    break;
                case "802":
                    mensage = "No existe el Tag de UUIDListaCancelar y Signature, el Tag UUIDListaCancelar debe cancelarse en el Elemento RaíZ del Acuse,Se recomienda leer la documentación que se envía en la respuesta, incluye ejemplo correcto";
                    break;
                case "803":
                    mensage = "Debe existir por lo menos un Elemento UUID, el Tag Signature no está relacionado con el Tag RfcEmisor";
                    break;
                default:
                    mensage = codigo;
                    break;
            }
            return mensage;
        }

        /// <summary>
        /// Recupera la información del Acuse del Cancelado
        /// </summary>
        /// <param name="Retorno"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        private Acuse GetAcuse(string Retorno, ref string error)
        {
            XmlDocument doc = new XmlDocument();
            XmlNodeList Nodos;
            XmlNodeList XmlSello;

            List<AcuseDetalle> listaDetalle = new List<AcuseDetalle>();
            AcuseDetalle _detalle;
            var _Acuse = new Acuse();
            var Fecha = new DateTime();
            string RfcEmisor = "";
            XmlNode estatus;

            try
            {
                // Without a resolver, LoadXml does not fetch external resources referenced by the
                // reply.
                doc.XmlResolver = null;
                doc.LoadXml(Retorno);

                Nodos = doc.GetElementsByTagName("detalles");
                XmlSello = doc.GetElementsByTagName("Signature");

                // Exactly one detalles element is required; zero or several make the acuse
                // invalid.
                if (Nodos.Count == 1)
                {
                    // Fecha and rfcEmisor must both be present; a missing attribute raises a null
                    // reference that reaches the catch below.
                    Fecha = DateTime.Parse(Nodos[0].Attributes.GetNamedItem("Fecha").Value);
                    RfcEmisor = Nodos[0].Attributes.GetNamedItem("rfcEmisor").Value;

                    // A status attribute on detalles marks a single overall result; without it the
                    // reply is read as per-folio results.
                    estatus = Nodos[0].Attributes.GetNamedItem("status");
                    if (estatus != null)
                    {
                        _Acuse.Fecha = Fecha;
                        _Acuse.Rfc = RfcEmisor;
                        _Acuse.AcuseXml = Retorno;
                        _Acuse.Status = estatus.Value;
                        _Acuse.AcuseDetalle = new List<AcuseDetalle>();

                        // At least one Signature element is required; its text becomes the seal,
                        // and a reply without one fails.
                        _Acuse.Sello = XmlSello[0].InnerText;
                        _Acuse.Mensaje = GetErrorCodeMap(_Acuse.Status);
                    }
                    else
                    {
                        // In this branch the acuse's own Status and Mensaje stay unset; each folio
                        // carries its own.
                        Nodos = doc.GetElementsByTagName("folios");

                        foreach (XmlNode node in Nodos)
                        {
                            _detalle = new AcuseDetalle();
                            // Each folios element must contain UUID and EstatusUUID children,
                            // otherwise the indexer returns null and parsing fails.
                            _detalle.UUID = node["UUID"].InnerText;
                            _detalle.Status = node["EstatusUUID"].InnerText;
                            _detalle.Mensaje = GetErrorCodeMap(_detalle.Status);
                            listaDetalle.Add(_detalle);
                        }

                        _Acuse.AcuseXml = Retorno;
                        _Acuse.AcuseDetalle = listaDetalle;
                        _Acuse.Rfc = RfcEmisor;
                        _Acuse.Fecha = Fecha;
                        _Acuse.Sello = XmlSello[0].InnerText;

                    }

                }
                else
                {
                    throw new Exception(NameLookup.ErrorAcuseNoValido);
                }
                return _Acuse;
            }
            catch (Exception ex)
            {
                // Only the message is kept; CancelCfdi's general catch turns it into ErrorDetalle.
                throw new Exception(ex.Message);
            }
        }
    }
}
