namespace SilverlightPrintTest.Services {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="Services.AdventureWorksService")]
    public interface AdventureWorksService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:AdventureWorksService/GetEmployeeReportData", ReplyAction="urn:AdventureWorksService/GetEmployeeReportDataResponse")]
        System.IAsyncResult BeginGetEmployeeReportData(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<EmployeeReportItem> EndGetEmployeeReportData(System.IAsyncResult result);
    }
}
namespace SilverlightPrintTest.Services {
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EmployeeReportItem", Namespace="http://schemas.datacontract.org/2004/07/SilverlightPrintTest.Web")]
    public partial class EmployeeReportItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string NameField;
        
        private string TitleField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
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
    public partial class GetEmployeeReportDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetEmployeeReportDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<EmployeeReportItem> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<EmployeeReportItem>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AdventureWorksServiceClient : System.ServiceModel.ClientBase<AdventureWorksService>, AdventureWorksService {
        
        private BeginOperationDelegate onBeginGetEmployeeReportDataDelegate;
        
        private EndOperationDelegate onEndGetEmployeeReportDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetEmployeeReportDataCompletedDelegate;
        
        public event System.EventHandler<GetEmployeeReportDataCompletedEventArgs> GetEmployeeReportDataCompleted;
        
        public AdventureWorksServiceClient() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AdventureWorksService.BeginGetEmployeeReportData(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEmployeeReportData(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<EmployeeReportItem> AdventureWorksService.EndGetEmployeeReportData(System.IAsyncResult result) {
            return base.Channel.EndGetEmployeeReportData(result);
        }
        
        private System.IAsyncResult OnBeginGetEmployeeReportData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((AdventureWorksService)(this)).BeginGetEmployeeReportData(callback, asyncState);
        }
        
        private object[] OnEndGetEmployeeReportData(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<EmployeeReportItem> retVal = ((AdventureWorksService)(this)).EndGetEmployeeReportData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetEmployeeReportDataCompleted(object state) {
            if ((this.GetEmployeeReportDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetEmployeeReportDataCompleted(this, new GetEmployeeReportDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetEmployeeReportDataAsync() {
            this.GetEmployeeReportDataAsync(null);
        }
        
        public void GetEmployeeReportDataAsync(object userState) {
            if ((this.onBeginGetEmployeeReportDataDelegate == null)) {
                this.onBeginGetEmployeeReportDataDelegate = new BeginOperationDelegate(this.OnBeginGetEmployeeReportData);
            }
            if ((this.onEndGetEmployeeReportDataDelegate == null)) {
                this.onEndGetEmployeeReportDataDelegate = new EndOperationDelegate(this.OnEndGetEmployeeReportData);
            }
            if ((this.onGetEmployeeReportDataCompletedDelegate == null)) {
                this.onGetEmployeeReportDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEmployeeReportDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetEmployeeReportDataDelegate, null, this.onEndGetEmployeeReportDataDelegate, this.onGetEmployeeReportDataCompletedDelegate, userState);
        }
        
        protected override AdventureWorksService CreateChannel() {
            return new AdventureWorksServiceClientChannel(this);
        }
        
        private class AdventureWorksServiceClientChannel : ChannelBase<AdventureWorksService>, AdventureWorksService {
            
            public AdventureWorksServiceClientChannel(System.ServiceModel.ClientBase<AdventureWorksService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetEmployeeReportData(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetEmployeeReportData", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<EmployeeReportItem> EndGetEmployeeReportData(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<EmployeeReportItem> _result = ((System.Collections.ObjectModel.ObservableCollection<EmployeeReportItem>)(base.EndInvoke("GetEmployeeReportData", _args, result)));
                return _result;
            }
        }
    }
}
