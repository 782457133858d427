/*
 * A settings type with no members, passed through GetSettings and SetSettings.
 */
namespace HardwareService.WCF.Utility
{
    public class HardwareServiceSettings
    {
    }
}
