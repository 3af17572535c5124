using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using PrinoTor.NorteVik.Model.Data;

namespace PrinoTor.NorteVik.Model;

/// <summary>
/// Entity category
/// </summary>
public class Category : IEquatable<Category>, IEqualityComparer<Category>
{
    /// <summary>
    ///  Guid identify of post
    /// </summary>
    [Key]
    public Guid Id { get; set; }

    /// <summary>
    /// Category Name
    /// </summary>
    [Column(TypeName = "nvarchar(500)")]
    [Required(ErrorMessage = "This field is required")]
    [DisplayName("Name")]
    public string Name { get; set; }

    /// <summary>
    /// Evmeria Category
    /// </summary>
    public virtual EvmeriaCategory EvmeriaCategory { get; set; }
    
    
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
    /// List of Jobs
    /// </summary>
    public List<Job> Jobs { get; set; }

    /// <summary>
    /// Jobs starts as an empty list so a new category can take jobs at once.
    /// </summary>
    public Category()
    {
        Id = Guid.NewGuid();

        CreatedAt = DateTime.Now;
        Jobs = new List<Job>();
    }

    /// <summary>
    /// Equality here compares names only, so two categories with different identifiers but the same
    /// name count as equal; no category equals null.
    /// </summary>
    public bool Equals(Category? other)
    {
        return other is not null && this.Name == other.Name;
    }

    /// <summary>
    /// Comparer form of name equality: the same instance or two nulls are equal, and one null is
    /// never equal to a category.
    /// </summary>
    public bool Equals(Category? x, Category? y)
    {
        if (ReferenceEquals(x, y)) return true;

        if (ReferenceEquals(x, null)) return false;
        if (ReferenceEquals(y, null)) return false;

        return x.Name == y.Name;
    }

    /// <summary>
    /// A null category or a null name hashes to 0, which keeps hashing consistent with name
    /// equality when used with Distinct or a HashSet.
    /// </summary>
    public int GetHashCode(Category category)
    {
        if (category is null) return 0;

        return category.Name?.GetHashCode() ?? 0;
    }
}
