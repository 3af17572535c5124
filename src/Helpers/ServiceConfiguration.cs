/*
 * Supplies settings from IConfiguration, decrypting the database and storage connection strings
 * with Aes and the class's constant key on each read.
 */
using Microsoft.Extensions.Configuration;

namespace PrinoTor.NorteVik.Model.Helpers
{
    public class ServiceConfiguration
    {
        const string Key = "KEY_PLACEHOLDER_";
        /// <summary>
        /// Static, so each new instance replaces the configuration that every instance reads.
        /// </summary>
        private static IConfiguration _configurationRoot;
        public ServiceConfiguration(IConfiguration configurationRoot)
        {
            _configurationRoot = configurationRoot;
        }

        public string DbConnectionString
        {
            get
            {
                // The stored value must be Base64 output of Aes.Encrypt with this same key, or
                // Decrypt throws.
                return Aes.Decrypt(_configurationRoot.GetConnectionString("DefaultConnection"), Key);
            }
        }     
        
        public string ContainerConnectionString
        {
            get
            {
                return Aes.Decrypt(_configurationRoot["ContainerConnectionString"], Key);
            }
        }

        public string ContainerName
        {
            get 
            {
                return _configurationRoot["ContainerName"];
            }
        }


        public void Encryp()
        {
            string encrypted = Aes.Encrypt("Server=tcp:sql-server.example,1433;Initial Catalog=PayableAutomation;Persist Security Info=False;User ID=DB_USER_PLACEHOLDER;Password=DB_PASSWORD_PLACEHOLDER;MultipleActiveResultSets=False;Encrypt=True;TrustServerCertificate=False;Connection Timeout=30;", Key);
        }

        public void encrypPass()
        {
            string encrypted = Aes.Encrypt("PASSWORD_PLACEHOLDER" , Key);
        }

        /// <summary>
        /// Results differ on each call because Encrypt uses a fresh IV, so compare decrypted
        /// values, not ciphertexts.
        /// </summary>
        public string EncryptUser(string user)
        {
            return Aes.Encrypt(user, Key);
        }

        public string DecryptUser(string user)
        {
            return Aes.Decrypt(user, Key);
        }

    }
}
