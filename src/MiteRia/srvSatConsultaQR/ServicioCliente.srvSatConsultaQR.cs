namespace MiteRia.srvSatConsultaQR
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    using System.Diagnostics;
    using global::System.ComponentModel;
    using System.ServiceModel;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Acuse", Namespace="http://schemas.datacontract.org/2004/07/Sat.Cfdi.Negocio.ConsultaCfdi.Servicio")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public sealed class Acuse : object, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.IExtensibleDataObject
    {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoEstatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EsCancelableField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EstadoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EstatusCancelacionField;

        public Acuse()
        {
        }
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodigoEstatus
        {
            get { return CodigoEstatusField; }
            set { if (ReferenceEquals(CodigoEstatusField, value)) { return; } CodigoEstatusField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66721)); }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EsCancelable
        {
            get { return EsCancelableField; }
            set { if (ReferenceEquals(EsCancelableField, value)) { return; } EsCancelableField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66748)); }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Estado
        {
            get { return EstadoField; }
            set { if (ReferenceEquals(EstadoField, value)) { return; } EstadoField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(61918)); }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EstatusCancelacion
        {
            get { return EstatusCancelacionField; }
            set { if (ReferenceEquals(EstatusCancelacionField, value)) { return; } EstatusCancelacionField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66773)); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler changed = PropertyChanged;
            if ((changed != null))
            {
                changed(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public sealed class ConsultaCFDIServiceClient : System.ServiceModel.ClientBase<IConsultaCFDIService>, IConsultaCFDIService
    {
        public ConsultaCFDIServiceClient()
        {
        }

        public ConsultaCFDIServiceClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public ConsultaCFDIServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public ConsultaCFDIServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public ConsultaCFDIServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public Acuse Consulta(string expresionImpresa)
        {
            return base.Channel.Consulta(expresionImpresa);
        }
    }
}

namespace MiteRia.srvSatConsultaQR
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="srvSatConsultaQR.IConsultaCFDIService")]
    public interface IConsultaCFDIService
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConsultaCFDIService/Consulta", ReplyAction="http://tempuri.org/IConsultaCFDIService/ConsultaResponse")]
        Acuse Consulta(string expresionImpresa);
    }
}
