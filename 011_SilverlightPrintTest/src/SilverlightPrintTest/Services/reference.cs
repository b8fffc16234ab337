namespace SilverlightPrintTest.Services {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="Services.AdventureWorksService")]
    public interface AdventureWorksService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:AdventureWorksService/GetEmployeeReportData", ReplyAction="urn:AdventureWorksService/GetEmployeeReportDataResponse")]
        System.IAsyncResult BeginGetEmployeeReportData(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<EmployeeReportItem> EndGetEmployeeReportData(System.IAsyncResult result);
    }
}
