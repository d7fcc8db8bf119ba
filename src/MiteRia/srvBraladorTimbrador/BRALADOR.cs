namespace MiteRia.srvBraladorTimbrador
{
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://localhost/cfdipac/server_WS", ConfigurationName="srvBraladorTimbrador.BRALADOR")]
    public interface BRALADOR
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost/cfdipac/server_WS/cancelaCFDI", ReplyAction="http://localhost/cfdipac/server_WS/cancelaCFDIResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BraladorException), Action="http://localhost/cfdipac/server_WS/cancelaCFDIFault", Name="BraladorException")]
        string cancelaCFDI(string usuario, string password, string rfcEmisor, string pfxBase64, string passwordPfx, string[] uuids);
    }

    /// <summary>
    /// The fault detail of the provider's operations.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BraladorException", Namespace="http://localhost/cfdipac/server_WS")]
    public sealed class BraladorException : object
    {
        private string codigoField;

        private string errorField;

        private string messageField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string codigo
        {
            get { return codigoField; }
            set { codigoField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string error
        {
            get { return errorField; }
            set { errorField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string message
        {
            get { return messageField; }
            set { messageField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public sealed class BRALADORClient : System.ServiceModel.ClientBase<BRALADOR>, BRALADOR
    {
        public BRALADORClient()
        {
        }

        public string cancelaCFDI(string usuario, string password, string rfcEmisor, string pfxBase64, string passwordPfx, string[] uuids)
        {
            return base.Channel.cancelaCFDI(usuario, password, rfcEmisor, pfxBase64, passwordPfx, uuids);
        }
    }
}
