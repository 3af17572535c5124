using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using PrinoTor.NorteVik.Model.Data;

namespace PrinoTor.NorteVik.Model;

/// <summary>
/// Entity Applicant
/// </summary>
public class Applicant
{
    /// <summary>
    ///  Guid identify of post
    /// </summary>
    [Key]
    public Guid Id { get; set; }

    /// <summary>
    /// Applicant Name
    /// </summary>
    [Column(TypeName = "nvarchar(500)")]
    [Required(ErrorMessage = "This field is required")]
    [DisplayName("Name")]
    public string Name { get; set; }


    /// <summary>
    /// Applicant Email
    /// </summary>
    [Column(TypeName = "nvarchar(500)")]
    [Required(ErrorMessage = "This field is required")]
    [DisplayName("Email")]
    public string Email { get; set; }

    /// <summary>
    /// Uri resume file
    /// </summary>
    [Column(TypeName = "nvarchar(500)")]
    [Required(ErrorMessage = "This field is required")]
    [DisplayName("Resume")]
    public string Resume { get; set; }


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
    /// The identifier is generated on the client, so the entity already has a key before it is
    /// saved and can be referenced in the same unit of work.
    /// </summary>
    public Applicant()
    {
        Id = Guid.NewGuid();
        // Local time is stored without an offset in a datetime column; UpdatedAt stays null until
        // an update sets it.
        CreatedAt = DateTime.Now;
    }
}
