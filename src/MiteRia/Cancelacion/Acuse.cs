/*
 * Plain data holders for a cancellation acknowledgement. Acuse carries the date, RFC, raw XML and
 * seal, plus either an overall Status with Mensaje or a list of AcuseDetalle entries, one per
 * UUID, each with its own Status and Mensaje. Every property only reads or writes its backing
 * field, with no checks or defaults.
 */
using System;
using System.Collections.Generic;

namespace MiteRia.Cancelacion
{
    /// <summary>
    /// The provider's acknowledgement of a cancellation: an overall Status, or one AcuseDetalle per UUID.
    /// </summary>
    public sealed class Acuse
    {
        private DateTime fecha;
        public DateTime Fecha
        {
            get { return fecha; }
            set { fecha = value; }
        }

        private string rfc;
        public string Rfc
        {
            get { return rfc; }
            set { rfc = value; }
        }

        private string acuseXml;
        public string AcuseXml
        {
            get { return acuseXml; }
            set { acuseXml = value; }
        }

        /// <summary>
        /// In the tests this holds "803" when the request carried no UUIDs, while per-UUID codes go
        /// in AcuseDetalle instead.
        /// </summary>
        private string status;
        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        private string sello;
        public string Sello
        {
            get { return sello; }
            set { sello = value; }
        }

        private string mensaje;
        public string Mensaje
        {
            get { return mensaje; }
            set { mensaje = value; }
        }

        /// <summary>
        /// Left null unless set; Program lists it only when Status is null.
        /// </summary>
        private List<AcuseDetalle> acuseDetalle;
        public List<AcuseDetalle> AcuseDetalle
        {
            get { return acuseDetalle; }
            set { acuseDetalle = value; }
        }
    }

    /// <summary>
    /// The status of one UUID in an Acuse.
    /// </summary>
    public sealed class AcuseDetalle
    {
        private string uuid;
        public string UUID
        {
            get { return uuid; }
            set { uuid = value; }
        }

        private string status;
        /// <summary>
        /// Codes such as "201" (message "UUID Cancelado Exitosamente") and "205" ("UUID No
        /// Existe"), as the tests expect.
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        private string mensaje;
        public string Mensaje
        {
            get { return mensaje; }
            set { mensaje = value; }
        }
    }
}
