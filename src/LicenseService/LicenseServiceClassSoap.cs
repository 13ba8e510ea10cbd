namespace ManagementToolbox.LicenseService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.ssware.com/", ConfigurationName="LicenseService.LicenseServiceClassSoap")]
    public interface LicenseServiceClassSoap {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/SendUsageReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SendUsageReport(string usageData, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/SendUsageReport", ReplyAction="*")]
        System.Threading.Tasks.Task<string> SendUsageReportAsync(string usageData, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/IsLicenseDisabled", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string IsLicenseDisabled(string licenseCode, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/IsLicenseDisabled", ReplyAction="*")]
        System.Threading.Tasks.Task<string> IsLicenseDisabledAsync(string licenseCode, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/RetrieveLicenseCodeFromCustomerDeployedLicenseService", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string RetrieveLicenseCodeFromCustomerDeployedLicenseService(string filename, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/RetrieveLicenseCodeFromCustomerDeployedLicenseService", ReplyAction="*")]
        System.Threading.Tasks.Task<string> RetrieveLicenseCodeFromCustomerDeployedLicenseServiceAsync(string filename, string settingsFilePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/DeactivateCustomerDeployedLicenseService", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string DeactivateCustomerDeployedLicenseService(string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/DeactivateCustomerDeployedLicenseService", ReplyAction="*")]
        System.Threading.Tasks.Task<string> DeactivateCustomerDeployedLicenseServiceAsync(string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/ValidateSerial", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ValidateSerial(string serial, string machineCodeString, string userData, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/ValidateSerial", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ValidateSerialAsync(string serial, string machineCodeString, string userData, string settingsFilePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/Activate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Activate(string licenseCode, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/Activate", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ActivateAsync(string licenseCode, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/Deactivate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Deactivate(string licenseCode, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/Deactivate", ReplyAction="*")]
        System.Threading.Tasks.Task<string> DeactivateAsync(string licenseCode, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/ActivateRegisterFloatingLicense", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ActivateRegisterFloatingLicense(string licenseCode, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/ActivateRegisterFloatingLicense", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ActivateRegisterFloatingLicenseAsync(string licenseCode, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/ActivateDeregisterFloatingLicense", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ActivateDeregisterFloatingLicense(string licenseCode, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/ActivateDeregisterFloatingLicense", ReplyAction="*")]
        System.Threading.Tasks.Task ActivateDeregisterFloatingLicenseAsync(string licenseCode, string machineCodeString, string settingsFilePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/GetLicenseFromProfile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetLicenseFromProfile(string profileName, string userData, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/GetLicenseFromProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetLicenseFromProfileAsync(string profileName, string userData, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/GetSerialFromProfile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetSerialFromProfile(string profileName, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/GetSerialFromProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetSerialFromProfileAsync(string profileName, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/RenewLicense", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string RenewLicense(string licenseCode, string userData, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/RenewLicense", ReplyAction="*")]
        System.Threading.Tasks.Task<string> RenewLicenseAsync(string licenseCode, string userData, string machineCodeString, string settingsFilePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/UpdateLicense", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UpdateLicense(string licenseCode, string userData, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/UpdateLicense", ReplyAction="*")]
        System.Threading.Tasks.Task<string> UpdateLicenseAsync(string licenseCode, string userData, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/NotifyValidated", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string NotifyValidated(string licenseCode, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/NotifyValidated", ReplyAction="*")]
        System.Threading.Tasks.Task<string> NotifyValidatedAsync(string licenseCode, string machineCodeString, string settingsFilePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/PingLicenseService", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string PingLicenseService(string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/PingLicenseService", ReplyAction="*")]
        System.Threading.Tasks.Task<string> PingLicenseServiceAsync(string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/EnableLicense", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string EnableLicense(string licenseCode, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/EnableLicense", ReplyAction="*")]
        System.Threading.Tasks.Task<string> EnableLicenseAsync(string licenseCode, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/DisableLicense", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string DisableLicense(string licenseCode, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/DisableLicense", ReplyAction="*")]
        System.Threading.Tasks.Task<string> DisableLicenseAsync(string licenseCode, string machineCodeString, string settingsFilePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/GetServerTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetServerTime(string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/GetServerTime", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetServerTimeAsync(string settingsFilePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/GetCurrentActivationCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetCurrentActivationCount(string licenseCode, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/GetCurrentActivationCount", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetCurrentActivationCountAsync(string licenseCode, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/GetRemainingActivationCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetRemainingActivationCount(string licenseCode, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/GetRemainingActivationCount", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetRemainingActivationCountAsync(string licenseCode, string machineCodeString, string settingsFilePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/IsMachineActivated", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string IsMachineActivated(string licenseCode, string machineCodeString, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/IsMachineActivated", ReplyAction="*")]
        System.Threading.Tasks.Task<string> IsMachineActivatedAsync(string licenseCode, string machineCodeString, string settingsFilePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/AddLicensesToDatabase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string AddLicensesToDatabase(string licenseCodes, string settingsFilePath);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.ssware.com/AddLicensesToDatabase", ReplyAction="*")]
        System.Threading.Tasks.Task<string> AddLicensesToDatabaseAsync(string licenseCodes, string settingsFilePath);
    }
}
