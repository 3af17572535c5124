/*
 * Holds the three role name strings that seeding uses as both role Id and role Name.
 */
namespace PrinoTor.NorteVik.Model;

    public static class ConstantValues
    {

        public const string Administrator = "Administrator";

        public const string RH = "RH";

        public const string User = "User";
    }
