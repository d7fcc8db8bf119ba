namespace MiteRia.srvBraladorAuth
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using global::System.ComponentModel;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://localhost/cfdipac/server_WS")]
    public sealed class Serie : object, System.ComponentModel.INotifyPropertyChanged
    {
        private string idField;

        private string serie1Field;

        private string folioInicialField;

        private string folioFinalField;

        private string cantidadField;

        private string noAprobacionField;

        private string anioAprobacionField;

        private string folioSigField;

        private string expedidosField;

        private string idCertifField;

        private string idEquipoField;

        private string consumoField;

        public Serie()
        {
        }

        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id
        {
            get { return idField; }
            set { idField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66810)); }
        }

        [System.Xml.Serialization.SoapElementAttribute("Serie")]
        public string Serie1
        {
            get { return serie1Field; }
            set { serie1Field = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66815)); }
        }

        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string FolioInicial
        {
            get { return folioInicialField; }
            set { folioInicialField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66828)); }
        }

        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string FolioFinal
        {
            get { return folioFinalField; }
            set { folioFinalField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66853)); }
        }

        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string Cantidad
        {
            get { return cantidadField; }
            set { cantidadField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66874)); }
        }

        public string noAprobacion
        {
            get { return noAprobacionField; }
            set { noAprobacionField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66891)); }
        }

        public string anioAprobacion
        {
            get { return anioAprobacionField; }
            set { anioAprobacionField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66916)); }
        }

        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string FolioSig
        {
            get { return folioSigField; }
            set { folioSigField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66945)); }
        }

        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string Expedidos
        {
            get { return expedidosField; }
            set { expedidosField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66962)); }
        }

        public string IdCertif
        {
            get { return idCertifField; }
            set { idCertifField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66981)); }
        }

        public string IdEquipo
        {
            get { return idEquipoField; }
            set { idEquipoField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66998)); }
        }

        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string consumo
        {
            get { return consumoField; }
            set { consumoField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(67015)); }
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://localhost/cfdipac/server_WS")]
    public sealed class ResSimple : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string idField;

        private bool statusField;

        private string codigoField;

        private string descripcionField;

        public ResSimple()
        {
        }

        public string id
        {
            get { return idField; }
            set { idField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66810)); }
        }

        public bool status
        {
            get { return statusField; }
            set { statusField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(67030)); }
        }

        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string codigo
        {
            get { return codigoField; }
            set { codigoField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(67043)); }
        }

        public string descripcion
        {
            get { return descripcionField; }
            set { descripcionField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(64337)); }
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://localhost/cfdipac/server_WS")]
    public sealed class ResSeries : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string idField;

        private bool statusField;

        private string descripcionField;

        private string passwordField;

        private string totFoliosPagoField;

        private string totFoliosUsoField;

        private string totFoliosRestantesField;

        private bool statusSeriesField;

        private string desSeriesField;

        private Serie[] seriesField;

        public ResSeries()
        {
        }

        public string id
        {
            get { return idField; }
            set { idField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(66810)); }
        }

        public bool status
        {
            get { return statusField; }
            set { statusField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(67030)); }
        }

        public string descripcion
        {
            get { return descripcionField; }
            set { descripcionField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(64337)); }
        }

        public string password
        {
            get { return passwordField; }
            set { passwordField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(67056)); }
        }

        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string totFoliosPago
        {
            get { return totFoliosPagoField; }
            set { totFoliosPagoField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(67073)); }
        }

        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string totFoliosUso
        {
            get { return totFoliosUsoField; }
            set { totFoliosUsoField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(67100)); }
        }

        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string totFoliosRestantes
        {
            get { return totFoliosRestantesField; }
            set { totFoliosRestantesField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(67125)); }
        }

        public bool statusSeries
        {
            get { return statusSeriesField; }
            set { statusSeriesField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(67162)); }
        }

        public string desSeries
        {
            get { return desSeriesField; }
            set { desSeriesField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(67187)); }
        }

        public Serie[] series
        {
            get { return seriesField; }
            set { seriesField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(67206)); }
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://localhost/cfdipac/server_WS")]
    public sealed class Registro : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string codigoField;

        private string idequipoField;

        private Cuenta cuentaField;

        public Registro()
        {
        }

        public string codigo
        {
            get { return codigoField; }
            set { codigoField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(67043)); }
        }

        public string idequipo
        {
            get { return idequipoField; }
            set { idequipoField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(67219)); }
        }

        public Cuenta cuenta
        {
            get { return cuentaField; }
            set { cuentaField = value; RaisePropertyChanged(App.Xml.NameLookup.Get(67236)); }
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
}

namespace MiteRia.srvBraladorAuth
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://localhost/cfdipac/server_WS")]
    public sealed class Cuenta : object
    {
        public Cuenta()
        {
        }
    }
}
