namespace SoapServiceExample.SilverService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://services.sample.example/", ConfigurationName="SilverService.SampleAsmxSoap")]
    public interface SampleAsmxSoap {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://services.sample.example/GetTime", ReplyAction="*")]
        System.IAsyncResult BeginGetTime(System.AsyncCallback callback, object asyncState);
        
        System.DateTime EndGetTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://services.sample.example/GetCoolText", ReplyAction="*")]
        System.IAsyncResult BeginGetCoolText(GetCoolTextRequest request, System.AsyncCallback callback, object asyncState);
        
        GetCoolTextResponse EndGetCoolText(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://services.sample.example/SetSomething", ReplyAction="*")]
        System.IAsyncResult BeginSetSomething(SetSomethingRequest request, System.AsyncCallback callback, object asyncState);
        
        SetSomethingResponse EndSetSomething(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SampleAsmxSoapClient : System.ServiceModel.ClientBase<SampleAsmxSoap>, SampleAsmxSoap {
        
        private BeginOperationDelegate onBeginGetTimeDelegate;
        
        private EndOperationDelegate onEndGetTimeDelegate;
        
        private System.Threading.SendOrPostCallback onGetTimeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCoolTextDelegate;
        
        private EndOperationDelegate onEndGetCoolTextDelegate;
        
        private System.Threading.SendOrPostCallback onGetCoolTextCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSomethingDelegate;
        
        private EndOperationDelegate onEndSetSomethingDelegate;
        
        private System.Threading.SendOrPostCallback onSetSomethingCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public event System.EventHandler<GetTimeCompletedEventArgs> GetTimeCompleted;
        
        public event System.EventHandler<GetCoolTextCompletedEventArgs> GetCoolTextCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSomethingCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        public SampleAsmxSoapClient() {
        }
        
        public SampleAsmxSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SampleAsmxSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SampleAsmxSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SampleAsmxSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an" +
                            " HttpCookieContainerBindingElement.");
                }
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SampleAsmxSoap.BeginGetTime(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTime(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.DateTime SampleAsmxSoap.EndGetTime(System.IAsyncResult result) {
            return base.Channel.EndGetTime(result);
        }
        
        private System.IAsyncResult OnBeginGetTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((SampleAsmxSoap)(this)).BeginGetTime(callback, asyncState);
        }
        
        private object[] OnEndGetTime(System.IAsyncResult result) {
            System.DateTime retVal = ((SampleAsmxSoap)(this)).EndGetTime(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTimeCompleted(object state) {
            if ((this.GetTimeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetTimeCompleted(this, new GetTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTimeAsync() {
            this.GetTimeAsync(null);
        }
        
        public void GetTimeAsync(object userState) {
            if ((this.onBeginGetTimeDelegate == null)) {
                this.onBeginGetTimeDelegate = new BeginOperationDelegate(this.OnBeginGetTime);
            }
            if ((this.onEndGetTimeDelegate == null)) {
                this.onEndGetTimeDelegate = new EndOperationDelegate(this.OnEndGetTime);
            }
            if ((this.onGetTimeCompletedDelegate == null)) {
                this.onGetTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTimeCompleted);
            }
            base.InvokeAsync(this.onBeginGetTimeDelegate, null, this.onEndGetTimeDelegate, this.onGetTimeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SampleAsmxSoap.BeginGetCoolText(GetCoolTextRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCoolText(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetCoolText(int number, System.AsyncCallback callback, object asyncState) {
            GetCoolTextRequest inValue = new GetCoolTextRequest();
            inValue.Body = new GetCoolTextRequestBody();
            inValue.Body.number = number;
            return ((SampleAsmxSoap)(this)).BeginGetCoolText(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCoolTextResponse SampleAsmxSoap.EndGetCoolText(System.IAsyncResult result) {
            return base.Channel.EndGetCoolText(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndGetCoolText(System.IAsyncResult result) {
            GetCoolTextResponse retVal = ((SampleAsmxSoap)(this)).EndGetCoolText(result);
            return retVal.Body.GetCoolTextResult;
        }
        
        private System.IAsyncResult OnBeginGetCoolText(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int number = ((int)(inValues[0]));
            return this.BeginGetCoolText(number, callback, asyncState);
        }
        
        private object[] OnEndGetCoolText(System.IAsyncResult result) {
            string retVal = this.EndGetCoolText(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCoolTextCompleted(object state) {
            if ((this.GetCoolTextCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCoolTextCompleted(this, new GetCoolTextCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCoolTextAsync(int number) {
            this.GetCoolTextAsync(number, null);
        }
        
        public void GetCoolTextAsync(int number, object userState) {
            if ((this.onBeginGetCoolTextDelegate == null)) {
                this.onBeginGetCoolTextDelegate = new BeginOperationDelegate(this.OnBeginGetCoolText);
            }
            if ((this.onEndGetCoolTextDelegate == null)) {
                this.onEndGetCoolTextDelegate = new EndOperationDelegate(this.OnEndGetCoolText);
            }
            if ((this.onGetCoolTextCompletedDelegate == null)) {
                this.onGetCoolTextCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCoolTextCompleted);
            }
            base.InvokeAsync(this.onBeginGetCoolTextDelegate, new object[] {
                        number}, this.onEndGetCoolTextDelegate, this.onGetCoolTextCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SampleAsmxSoap.BeginSetSomething(SetSomethingRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSomething(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSetSomething(int count, WsUser myObject, System.AsyncCallback callback, object asyncState) {
            SetSomethingRequest inValue = new SetSomethingRequest();
            inValue.Body = new SetSomethingRequestBody();
            inValue.Body.count = count;
            inValue.Body.myObject = myObject;
            return ((SampleAsmxSoap)(this)).BeginSetSomething(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetSomethingResponse SampleAsmxSoap.EndSetSomething(System.IAsyncResult result) {
            return base.Channel.EndSetSomething(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSetSomething(System.IAsyncResult result) {
            SetSomethingResponse retVal = ((SampleAsmxSoap)(this)).EndSetSomething(result);
        }
        
        private System.IAsyncResult OnBeginSetSomething(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int count = ((int)(inValues[0]));
            WsUser myObject = ((WsUser)(inValues[1]));
            return this.BeginSetSomething(count, myObject, callback, asyncState);
        }
        
        private object[] OnEndSetSomething(System.IAsyncResult result) {
            this.EndSetSomething(result);
            return null;
        }
        
        private void OnSetSomethingCompleted(object state) {
            if ((this.SetSomethingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetSomethingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSomethingAsync(int count, WsUser myObject) {
            this.SetSomethingAsync(count, myObject, null);
        }
        
        public void SetSomethingAsync(int count, WsUser myObject, object userState) {
            if ((this.onBeginSetSomethingDelegate == null)) {
                this.onBeginSetSomethingDelegate = new BeginOperationDelegate(this.OnBeginSetSomething);
            }
            if ((this.onEndSetSomethingDelegate == null)) {
                this.onEndSetSomethingDelegate = new EndOperationDelegate(this.OnEndSetSomething);
            }
            if ((this.onSetSomethingCompletedDelegate == null)) {
                this.onSetSomethingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSomethingCompleted);
            }
            base.InvokeAsync(this.onBeginSetSomethingDelegate, new object[] {
                        count,
                        myObject}, this.onEndSetSomethingDelegate, this.onSetSomethingCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override SampleAsmxSoap CreateChannel() {
            return new SampleAsmxSoapClientChannel(this);
        }
        
        private class SampleAsmxSoapClientChannel : ChannelBase<SampleAsmxSoap>, SampleAsmxSoap {
            
            public SampleAsmxSoapClientChannel(System.ServiceModel.ClientBase<SampleAsmxSoap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetTime(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetTime", _args, callback, asyncState);
                return _result;
            }
            
            public System.DateTime EndGetTime(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.DateTime _result = ((System.DateTime)(base.EndInvoke("GetTime", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCoolText(GetCoolTextRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetCoolText", _args, callback, asyncState);
                return _result;
            }
            
            public GetCoolTextResponse EndGetCoolText(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetCoolTextResponse _result = ((GetCoolTextResponse)(base.EndInvoke("GetCoolText", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetSomething(SetSomethingRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SetSomething", _args, callback, asyncState);
                return _result;
            }
            
            public SetSomethingResponse EndSetSomething(System.IAsyncResult result) {
                object[] _args = new object[0];
                SetSomethingResponse _result = ((SetSomethingResponse)(base.EndInvoke("SetSomething", _args, result)));
                return _result;
            }
        }
    }
}
namespace SoapServiceExample.SilverService {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WsUser", Namespace="http://services.sample.example/")]
    public partial class WsUser : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string NameField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCoolTextRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCoolText", Namespace="http://services.sample.example/", Order=0)]
        public GetCoolTextRequestBody Body;
        
        public GetCoolTextRequest() {
        }
        
        public GetCoolTextRequest(GetCoolTextRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://services.sample.example/")]
    public partial class GetCoolTextRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int number;
        
        public GetCoolTextRequestBody() {
        }
        
        public GetCoolTextRequestBody(int number) {
            this.number = number;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCoolTextResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCoolTextResponse", Namespace="http://services.sample.example/", Order=0)]
        public GetCoolTextResponseBody Body;
        
        public GetCoolTextResponse() {
        }
        
        public GetCoolTextResponse(GetCoolTextResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://services.sample.example/")]
    public partial class GetCoolTextResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetCoolTextResult;
        
        public GetCoolTextResponseBody() {
        }
        
        public GetCoolTextResponseBody(string GetCoolTextResult) {
            this.GetCoolTextResult = GetCoolTextResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetSomethingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetSomething", Namespace="http://services.sample.example/", Order=0)]
        public SetSomethingRequestBody Body;
        
        public SetSomethingRequest() {
        }
        
        public SetSomethingRequest(SetSomethingRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://services.sample.example/")]
    public partial class SetSomethingRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int count;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public WsUser myObject;
        
        public SetSomethingRequestBody() {
        }
        
        public SetSomethingRequestBody(int count, WsUser myObject) {
            this.count = count;
            this.myObject = myObject;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetSomethingResponse", WrapperNamespace="http://services.sample.example/", IsWrapped=true)]
    public partial class SetSomethingResponse {
        
        public SetSomethingResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.DateTime Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.DateTime)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetCoolTextCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetCoolTextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
