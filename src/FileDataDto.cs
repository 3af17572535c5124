using Microsoft.AspNetCore.Http;

namespace PrinoTor.NorteVik.Model
{
    /// <summary>
    /// File data DTO
    /// </summary>
    public class FileDataDto
    {

        /// <summary>
        /// File of resume
        /// </summary>
        public IFormFile FileApplication { get; set; }


        /// <summary>
        /// Application Data
        /// </summary>
        public ApplicationDataDto JobApplication { get; set; }
    }
}
