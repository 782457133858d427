namespace Utility
{
    public class HardwareServiceSettings
    {
    }
}
