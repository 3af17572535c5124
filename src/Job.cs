using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PrinoTor.NorteVik.Model.Data;
using System.ComponentModel.DataAnnotations.Schema;

namespace PrinoTor.NorteVik.Model;

/// <summary>
/// Entity job
/// </summary>
public class Job : ICloneable, IEquatable<Job>
{
    /// <summary>
    ///  Guid identify of post
    /// </summary>
    [Key]
    public Guid Id { get; set; }

    /// <summary>
    /// Job title
    /// </summary>
    [Column(TypeName = "nvarchar(500)")]
    [Required(ErrorMessage = "This field is required")]
    [DisplayName("Title")]
    public string Title { get; set; }

    /// <summary>
    /// Large job description
    /// </summary>
    [Column(TypeName = "nvarchar(MAX)")]
    [Required(ErrorMessage = "This field is required")]
    [DisplayName("Description")]
    public string Description { get; set; }


    /// <summary>
    /// Short job description
    /// </summary>
    [Column(TypeName = "nvarchar(MAX)")]
    [Required(ErrorMessage = "This field is required")]
    [DisplayName("Short Description")]
    public string Summary { get; set; }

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
    /// Number of applicant
    /// </summary>
    public int? Applicants { get; set; }


    /// <summary>
    /// Enabled job to take applicants
    /// </summary>
    [Column(TypeName = "bit")]
    [DisplayName("Is Enabled")]
    public Boolean IsEnabled { get; set; } = true;


    /// <summary>
    /// List of Categories
    /// </summary>
    public virtual List<Category> Categories { get; set; }

    /// <summary>
    /// List of Brandings
    /// </summary>
    public virtual List<Branding> Brandings { get; set; }


    /// <summary>
    /// AdminPanelUser processed this post, for security reasons, it is important that the user is identified
    /// </summary>
    public virtual UserAdminPanel UserAction { get; set; }


    /// <summary>
    /// The identifier is made on the client, the applicant count starts at 0 rather than null, and
    /// both collections start empty.
    /// </summary>
    public Job()
    {
        Id = Guid.NewGuid();
        CreatedAt = DateTime.Now;
        Applicants = 0;
        Categories = new List<Category>();
        Brandings = new List<Branding>();
    }

    /// <summary>
    /// Returns the category names each followed by ", ", so the text keeps a trailing separator;
    /// with no categories it is an empty string.
    /// </summary>
    public override string ToString()
    {
        var cat = "";
        // Throws if a category has a null Name.
        Categories.ForEach(c => { cat = cat + c.Name.ToString() + ", "; });
        return cat;
    }

    /// <summary>
    /// Only Title, Description and Summary are copied; the clone gets a new identifier and creation
    /// time, IsEnabled is true, the applicant count is 0, and it has no categories or brandings.
    /// </summary>
    public object Clone()
    {
        return new Job
        {
            Description = this.Description,
            Title = this.Title,
            Summary = this.Summary
        };
    }

    /// <summary>
    /// Jobs are equal by Title and Summary alone, so a clone equals its source even though their
    /// identifiers differ.
    /// </summary>
    public bool Equals(Job? other)
    {
        return other.Title == Title && other.Summary == Summary;
    }
}
