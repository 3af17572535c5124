using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PrinoTor.NorteVik.Model;

/// <summary>
/// Entity branding
/// </summary>
public class Branding : IEquatable<Branding>
{
    /// <summary>
    ///  Guid identify of post
    /// </summary>
    [Key]
    public Guid Id { get; set; }

    /// <summary>
    /// Brand Name
    /// </summary>
    [Column(TypeName = "nvarchar(500)")]
    [Required(ErrorMessage = "This field is required")]
    [DisplayName("Name")]
    public string Name { get; set; }


    /// <summary>
    /// List of Categories
    /// </summary>
    public virtual List<Category> Categories { get; set; }


    /// <summary>
    /// List of Jobs
    /// </summary>
    public virtual List<Job> Jobs { get; set; }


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
    /// Both collections start empty rather than null, so callers can add categories or jobs to a
    /// new brand without a null check.
    /// </summary>
    public Branding()
    {
        Id = Guid.NewGuid();
        Categories = new List<Category>();
        Jobs = new List<Job>();
        CreatedAt = DateTime.Now;
    }

    /// <summary>
    /// Two brands are equal when their identifiers match, whatever their names or collections hold;
    /// no brand equals null.
    /// </summary>
    public bool Equals(Branding? other)
    {
        return other is not null && Id.Equals(other.Id);
    }
}
