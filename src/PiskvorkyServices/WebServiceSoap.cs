namespace Piskvorky.PiskvorkyServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PiskvorkyServices.WebServiceSoap")]
    public interface WebServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/VytvorNovouHru", ReplyAction="*")]
        System.IAsyncResult BeginVytvorNovouHru(Piskvorky.PiskvorkyServices.VytvorNovouHruRequest request, System.AsyncCallback callback, object asyncState);
        Piskvorky.PiskvorkyServices.VytvorNovouHruResponse EndVytvorNovouHru(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PridejTah", ReplyAction="*")]
        System.IAsyncResult BeginPridejTah(Piskvorky.PiskvorkyServices.PridejTahRequest request, System.AsyncCallback callback, object asyncState);
        Piskvorky.PiskvorkyServices.PridejTahResponse EndPridejTah(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DejTah", ReplyAction="*")]
        System.IAsyncResult BeginDejTah(Piskvorky.PiskvorkyServices.DejTahRequest request, System.AsyncCallback callback, object asyncState);
        Piskvorky.PiskvorkyServices.DejTahResponse EndDejTah(System.IAsyncResult result);
    }
}
