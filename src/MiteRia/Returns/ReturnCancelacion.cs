/*
 * Result object returned by CfdiCancellationService.CancelCfdi: four independent read-write
 * properties with no checks tying them together.
 */
using MiteRia.Cancelacion;

namespace MiteRia.Returns
{
    /// <summary>
    /// Result of a cancellation. Holds the acknowledgement when the service answered, and
    /// CodigoError with ErrorDetalle otherwise.
    /// </summary>
    public sealed class ReturnCancelacion
    {
        private bool isCancelado;
        private string codigoError;
        private string errorDetalle;
        private Acuse acuseBE;

        public ReturnCancelacion()
        {
        }

        /// <summary>
        /// In the tests this is true whenever the service answered, even when a UUID did not exist
        /// or none were sent. It does not mean each UUID was cancelled.
        /// </summary>
        public bool IsCancelado
        {
            get
            {
                return this.isCancelado;
            }
            set
            {
                this.isCancelado = value;
            }
        }
        public string CodigoError
        {
            get
            {
                return this.codigoError;
            }
            set
            {
                this.codigoError = value;
            }
        }
        /// <summary>
        /// On a provider fault the tests expect the fault's error and message joined by a hyphen,
        /// as in "Autenticacion-Usuario o contraseña incorrectos", with the fault's codigo in
        /// CodigoError.
        /// </summary>
        public string ErrorDetalle
        {
            get
            {
                return this.errorDetalle;
            }
            set
            {
                this.errorDetalle = value;
            }
        }
        public Acuse AcuseBE
        {
            get
            {
                return this.acuseBE;
            }
            set
            {
                this.acuseBE = value;
            }
        }
    }
}
