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
}
