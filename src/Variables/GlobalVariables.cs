/*
 * Three static string fields shared across the process, each null until assigned.
 */
namespace GrapeCity.Tools.SelleTra.Variables
{
    public static class GlobalVariables
    {
        public static string ProxyUri;
        public static string DomainUser;
        public static string DomainUserPassword;
    }
}
