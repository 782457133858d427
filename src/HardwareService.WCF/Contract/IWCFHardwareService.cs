/*
 * Defines the duplex WCF contract for a hardware service: clients call request operations to read
 * device temperature and thresholds, switch audio output, get or replace settings, send commands
 * and manage key handling, while the service pushes temperature, switch, jack, button and key
 * events back through the callback interface.
 */
namespace HardwareService.WCF.Contract
{
    using System.ServiceModel;

    using Utility;

    public static class HardwareServiceConstants
    {
        public static readonly string HARDWARESERVICEFAULT_GENERAL = "http://devicevendor.example/HardwareService/HardwareServiceGeneralFault";
    }

    /// <summary>
    /// SessionMode.Required means the binding must support sessions, and naming a callback contract
    /// requires a duplex-capable binding; otherwise hosting the service fails.
    /// </summary>
    [ServiceContract(Namespace = "http://devicevendor.example/hardwareservice", SessionMode = SessionMode.Required, CallbackContract = typeof(IWCFHardwareServiceClient))]
    public interface IWCFHardwareService
    {
        [OperationContract]
        int GetDeviceTemperature();

        [OperationContract]
        int GetDeviceHighTemperatureThreshold();

        [OperationContract]
        int GetDeviceCriticalTemperatureThreshold();

        [OperationContract]
        int GetDeviceShutdownTemperatureThreshold();

        [OperationContract]
        bool GetIsAudioJackActive();

        [OperationContract]
        uint DoToggleAudioOutput(bool useOnboardSpeakers);

        [OperationContract]
        HardwareServiceSettings GetSettings();

        [OperationContract]
        void SetSettings(HardwareServiceSettings settings);

        [OperationContract]
        void RegisterForCallbacks();

        [OperationContract]
        void SendCustomCommand(int command);

        [OperationContract]
        void DisableHooks();

        [OperationContract]
        void DisableKey(ushort vkCode);

        [OperationContract]
        void EnableKey(ushort vkCode);

        [OperationContract]
        void AddNotifyKey(ushort vkCode);

        [OperationContract]
        void RemoveNotifyKey(ushort vkCode);

        [OperationContract]
        void SendKey(ushort vkCode);
    }

    /// <summary>
    /// Callback operations are one-way, so the service does not wait for the client to process an
    /// event and gets no reply or fault back from the client.
    /// </summary>
    public interface IWCFHardwareServiceClient
    {
        [OperationContract(IsOneWay = true)]
        void DoSendTemperatureAlert(int temperature);

        [OperationContract(IsOneWay = true)]
        void DoSendSwitchEvent(uint switchNum, bool isPressed);

        [OperationContract(IsOneWay = true)]
        void DoSendJackChangeEvent(bool isPlugged);

        [OperationContract(IsOneWay = true)]
        void DoSendButtonEvent(uint button);

        [OperationContract(IsOneWay = true)]
        void DoSendNotifyKey(ushort vkcode);
    }
}
