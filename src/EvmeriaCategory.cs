using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PrinoTor.NorteVik.Model;

/// <summary>
/// Entity Evmeria Category
/// </summary>
public class EvmeriaCategory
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
    public string Name { get; set; }

    /// <summary>
    /// Icon File Url
    /// </summary>
    [Column(TypeName = "nvarchar(MAX)")]
    public string IconUrl { get; set; }
    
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
    /// Unlike the other entities, no identifier is generated here, so Id stays Guid.Empty until it
    /// is assigned elsewhere.
    /// </summary>
    public EvmeriaCategory()
    {

        CreatedAt = DateTime.Now;
    }
}
