/*
 * Holds the host server name in one process-wide static property.
 */
namespace PrinoTor.NorteVik.Model.Helpers
{
    public static class SharedFields
    {
        public static string HostServer { get; set; }
    }
}
