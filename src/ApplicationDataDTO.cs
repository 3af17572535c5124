namespace PrinoTor.NorteVik.Model
{
    /// <summary>
    /// Application data DTO
    /// </summary>
    public class ApplicationDataDto
    {

        /// <summary>
        /// Applicant full name
        /// </summary>
        public string Name { get; set; }


        /// <summary>
        /// Email applicant
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Brand to applicant
        /// </summary>
        public string Branding { get; set; }


        /// <summary>
        /// Job Id to applicant
        /// </summary>
        public Guid JobId { get; set; }
    }
}
