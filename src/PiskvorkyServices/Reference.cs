namespace Piskvorky.PiskvorkyServices {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class VytvorNovouHruRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="VytvorNovouHru", Namespace="http://tempuri.org/", Order=0)]
        public Piskvorky.PiskvorkyServices.VytvorNovouHruRequestBody Body;
        
        public VytvorNovouHruRequest() {
        }
        
        public VytvorNovouHruRequest(Piskvorky.PiskvorkyServices.VytvorNovouHruRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class VytvorNovouHruResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="VytvorNovouHruResponse", Namespace="http://tempuri.org/", Order=0)]
        public Piskvorky.PiskvorkyServices.VytvorNovouHruResponseBody Body;
        
        public VytvorNovouHruResponse() {
        }
        
        public VytvorNovouHruResponse(Piskvorky.PiskvorkyServices.VytvorNovouHruResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class PridejTahRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Guid id;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int x;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int y;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string hracNaTahu;
        
        public PridejTahRequestBody() {
        }
        
        public PridejTahRequestBody(System.Guid id, int x, int y, string hracNaTahu) {
            this.id = id;
            this.x = x;
            this.y = y;
            this.hracNaTahu = hracNaTahu;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DejTahRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DejTah", Namespace="http://tempuri.org/", Order=0)]
        public Piskvorky.PiskvorkyServices.DejTahRequestBody Body;
        
        public DejTahRequest() {
        }
        
        public DejTahRequest(Piskvorky.PiskvorkyServices.DejTahRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DejTahResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DejTahResponse", Namespace="http://tempuri.org/", Order=0)]
        public Piskvorky.PiskvorkyServices.DejTahResponseBody Body;
        
        public DejTahResponse() {
        }
        
        public DejTahResponse(Piskvorky.PiskvorkyServices.DejTahResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class DejTahResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Piskvorky.PiskvorkyServices.ArrayOfInt DejTahResult;
        
        public DejTahResponseBody() {
        }
        
        public DejTahResponseBody(Piskvorky.PiskvorkyServices.ArrayOfInt DejTahResult) {
            this.DejTahResult = DejTahResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class VytvorNovouHruRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Guid id;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int velikostHraciPlochy;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string emailSoupere;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string jmeno;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string kultura;
        
        public VytvorNovouHruRequestBody() {
        }
        
        public VytvorNovouHruRequestBody(System.Guid id, int velikostHraciPlochy, string emailSoupere, string jmeno, string kultura) {
            this.id = id;
            this.velikostHraciPlochy = velikostHraciPlochy;
            this.emailSoupere = emailSoupere;
            this.jmeno = jmeno;
            this.kultura = kultura;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class VytvorNovouHruResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool VytvorNovouHruResult;
        
        public VytvorNovouHruResponseBody() {
        }
        
        public VytvorNovouHruResponseBody(bool VytvorNovouHruResult) {
            this.VytvorNovouHruResult = VytvorNovouHruResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PridejTahRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PridejTah", Namespace="http://tempuri.org/", Order=0)]
        public Piskvorky.PiskvorkyServices.PridejTahRequestBody Body;
        
        public PridejTahRequest() {
        }
        
        public PridejTahRequest(Piskvorky.PiskvorkyServices.PridejTahRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PridejTahResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class PridejTahResponse {
        
        public PridejTahResponse() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class DejTahRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Guid id;
        
        public DejTahRequestBody() {
        }
        
        public DejTahRequestBody(System.Guid id) {
            this.id = id;
        }
    }
    
    /// <summary>
    /// A move as [column, row].
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfInt", Namespace="http://tempuri.org/", ItemName="int")]
    public class ArrayOfInt : System.Collections.Generic.List<int> {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DejTahCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public DejTahCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Piskvorky.PiskvorkyServices.ArrayOfInt Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Piskvorky.PiskvorkyServices.ArrayOfInt)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class VytvorNovouHruCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public VytvorNovouHruCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WebServiceSoapClient : System.ServiceModel.ClientBase<Piskvorky.PiskvorkyServices.WebServiceSoap> {
        
        /// <summary>
        /// The endpoint comes from ServiceReferences.ClientConfig beside the app.
        /// </summary>
        public WebServiceSoapClient() : 
                base(new System.ServiceModel.BasicHttpBinding(), WebServiceSoapClient.AdresaZKonfigurace()) {
        }
        
        public event System.EventHandler<VytvorNovouHruCompletedEventArgs> VytvorNovouHruCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PridejTahCompleted;
        
        public event System.EventHandler<DejTahCompletedEventArgs> DejTahCompleted;
        
        private static System.ServiceModel.EndpointAddress AdresaZKonfigurace() {
            System.Xml.Linq.XDocument konfigurace = System.Xml.Linq.XDocument.Load(System.IO.Path.Combine(System.AppContext.BaseDirectory, "ServiceReferences.ClientConfig"));
            foreach (System.Xml.Linq.XElement endpoint in konfigurace.Descendants("endpoint")) {
                if (((string)(endpoint.Attribute("contract"))) == "PiskvorkyServices.WebServiceSoap") {
                    return new System.ServiceModel.EndpointAddress((string)(endpoint.Attribute("address")));
                }
            }
            throw new System.InvalidOperationException("ServiceReferences.ClientConfig names no endpoint for PiskvorkyServices.WebServiceSoap.");
        }
        
        private System.IAsyncResult OnBeginVytvorNovouHru(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVytvorNovouHru(new VytvorNovouHruRequest(new VytvorNovouHruRequestBody(((System.Guid)(inValues[0])), ((int)(inValues[1])), ((string)(inValues[2])), ((string)(inValues[3])), ((string)(inValues[4])))), callback, asyncState);
        }
        
        private object[] OnEndVytvorNovouHru(System.IAsyncResult result) {
            return new object[] {
                    base.Channel.EndVytvorNovouHru(result).Body.VytvorNovouHruResult};
        }
        
        private void OnVytvorNovouHruCompleted(object state) {
            if ((this.VytvorNovouHruCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.VytvorNovouHruCompleted(this, new VytvorNovouHruCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void VytvorNovouHruAsync(System.Guid id, int velikostHraciPlochy, string emailSoupere, string jmeno, string kultura) {
            base.InvokeAsync(this.OnBeginVytvorNovouHru, new object[] {
                        id,
                        velikostHraciPlochy,
                        emailSoupere,
                        jmeno,
                        kultura}, this.OnEndVytvorNovouHru, this.OnVytvorNovouHruCompleted, null);
        }
        
        private System.IAsyncResult OnBeginPridejTah(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPridejTah(new PridejTahRequest(new PridejTahRequestBody(((System.Guid)(inValues[0])), ((int)(inValues[1])), ((int)(inValues[2])), ((string)(inValues[3])))), callback, asyncState);
        }
        
        private object[] OnEndPridejTah(System.IAsyncResult result) {
            base.Channel.EndPridejTah(result);
            return null;
        }
        
        private void OnPridejTahCompleted(object state) {
            if ((this.PridejTahCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PridejTahCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PridejTahAsync(System.Guid id, int x, int y, string hracNaTahu) {
            base.InvokeAsync(this.OnBeginPridejTah, new object[] {
                        id,
                        x,
                        y,
                        hracNaTahu}, this.OnEndPridejTah, this.OnPridejTahCompleted, null);
        }
        
        private System.IAsyncResult OnBeginDejTah(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDejTah(new DejTahRequest(new DejTahRequestBody(((System.Guid)(inValues[0])))), callback, asyncState);
        }
        
        private object[] OnEndDejTah(System.IAsyncResult result) {
            return new object[] {
                    base.Channel.EndDejTah(result).Body.DejTahResult};
        }
        
        private void OnDejTahCompleted(object state) {
            if ((this.DejTahCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DejTahCompleted(this, new DejTahCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DejTahAsync(System.Guid id) {
            base.InvokeAsync(this.OnBeginDejTah, new object[] {
                        id}, this.OnEndDejTah, this.OnDejTahCompleted, null);
        }
    }
}