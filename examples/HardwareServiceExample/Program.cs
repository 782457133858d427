// StandInService is a stand-in for the hardware service: fixed readings, no device behind it.
namespace HardwareServiceExample
{
    using System;
    using System.ServiceModel;

    using HardwareService.WCF.Contract;

    using HardwareService.WCF.Utility;

    public class StandInService : IWCFHardwareService
    {
        private HardwareServiceSettings settings;
        /// <summary>
        /// Assigned only by RegisterForCallbacks; SendKey dereferences it, so calling SendKey
        /// before RegisterForCallbacks fails on a null reference.
        /// </summary>
        private IWCFHardwareServiceClient client;

        public int GetDeviceTemperature() => 40;
        public int GetDeviceHighTemperatureThreshold() => 70;
        public int GetDeviceCriticalTemperatureThreshold() => 85;
        public int GetDeviceShutdownTemperatureThreshold() => 95;
        public bool GetIsAudioJackActive() => false;
        public uint DoToggleAudioOutput(bool useOnboardSpeakers) => 0;
        public HardwareServiceSettings GetSettings() => settings;
        public void SetSettings(HardwareServiceSettings settings) => this.settings = settings;
        /// <summary>
        /// Stores the caller's duplex callback proxy, which is the Client object the caller passed
        /// to its DuplexChannelFactory.
        /// </summary>
        public void RegisterForCallbacks() => client = OperationContext.Current.GetCallbackChannel<IWCFHardwareServiceClient>();
        public void SendCustomCommand(int command) { }
        public void DisableHooks() { }
        public void DisableKey(ushort vkCode) { }
        public void EnableKey(ushort vkCode) { }
        public void AddNotifyKey(ushort vkCode) { }
        public void RemoveNotifyKey(ushort vkCode) { }
        /// <summary>
        /// Sends the key code back over the callback channel, so it ends up printed by the caller's
        /// Client.
        /// </summary>
        public void SendKey(ushort vkCode) => client.DoSendNotifyKey(vkCode);
    }

    public class Client : IWCFHardwareServiceClient
    {
        public void DoSendTemperatureAlert(int temperature) { }
        public void DoSendSwitchEvent(uint switchNum, bool isPressed) { }
        public void DoSendJackChangeEvent(bool isPlugged) { }
        public void DoSendButtonEvent(uint button) { }
        /// <summary>
        /// Runs only when the service calls back from SendKey.
        /// </summary>
        public void DoSendNotifyKey(ushort vkcode) => Console.WriteLine("Notify key: " + vkcode);
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            var address = "net.tcp://localhost:8523/hardwareservice";
            // The host and the factory share this binding and address, so the client connects to
            // the host opened in the same process.
            var binding = new NetTcpBinding(SecurityMode.None);
            var host = new ServiceHost(typeof(StandInService));
            host.AddServiceEndpoint(typeof(IWCFHardwareService), binding, address);
            host.Open();
            // Client becomes the object that receives the service's callbacks on this channel.
            var factory = new DuplexChannelFactory<IWCFHardwareService>(new Client(), binding, address);
            var service = factory.CreateChannel();
            Console.WriteLine("Temperature: " + service.GetDeviceTemperature());
            service.SetSettings(new HardwareServiceSettings());
            // HardwareServiceSettings does not override ToString, so the default object ToString
            // prints its full type name.
            Console.WriteLine("Settings: " + service.GetSettings());
            // Must run before the SendKey loop because SendKey uses the callback channel stored
            // here.
            service.RegisterForCallbacks();
            foreach (var key in args)
            {
                // ushort.Parse throws on text that is not a number or is outside 0..65535; the
                // argument "65" prints "Notify key: 65".
                service.SendKey(ushort.Parse(key));
            }

            // Abort drops the channel without a graceful close, and then the host is shut down.
            factory.Abort();
            host.Close();
        }
    }
}
