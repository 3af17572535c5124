using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using PrinoTor.NorteVik.Model.Data;
using Microsoft.AspNetCore.Identity;

namespace PrinoTor.NorteVik.Model;

/// <summary>
/// Entity Applicant Job
/// </summary>
public class ApplicantJob
{
    /// <summary>
    ///  Guid identify of post
    /// </summary>
    [Key]
    public Guid Id { get; set; }


    /// <summary>
    /// Post
    /// </summary>
    public Job Job { get; set; }


    /// <summary>
    /// Applicant
    /// </summary>
    public Applicant Applicant { get; set; }

    /// <summary>
    /// Flag that processed this post
    /// </summary>
    [Column(TypeName = "bit")]
    [Required(ErrorMessage = "This field is required")]
    [DisplayName("Processed")]
    public bool Processed { get; set; }

    /// <summary>
    /// Processed Date
    /// </summary>
    [Column(TypeName = "datetime")]
    [DisplayName("Processed date")]
    public DateTime? ProcessedDate { get; set; }

    /// <summary>
    /// Creation date
    /// </summary>
    [Column(TypeName = "datetime")]
    [DisplayName("Created At")]
    public DateTime CreatedAt { get; set; }

    /// <summary>
    /// Last updated
    /// </summary>
    [Column(TypeName = "datetime")]
    [DisplayName("Updated At")]
    public DateTime? UpdatedAt { get; set; }


    /// <summary>
    /// A new applicant job gets its own identifier and starts unprocessed, so ProcessedDate stays
    /// null until a processing step sets it.
    /// </summary>
    public ApplicantJob()
    {
        Id = Guid.NewGuid();
        Processed = false;
        // DateTime.Now is local server time, and the datetime column keeps no offset, so rows
        // written from servers in different time zones do not compare directly.
        CreatedAt = DateTime.Now;
    }
}
