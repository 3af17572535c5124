/*
 * Pins the equality and text rules of the entities: Job compares by content, Category by name and
 * Branding by Id, and Job.ToString lists its category names.
 */
namespace PrinoTor.NorteVik.Model.Tests;

public class EntityRulesTests
{
    [Fact]
    public void Job_lists_its_category_names_and_a_clone_equals_its_source()
    {
        var job = new Job { Title = "Bar Tender", Summary = "Serves drinks", Description = "Long text" };
        // With no categories the text is empty; each name is followed by ", ", including the last.
        Assert.Equal("", job.ToString());

        job.Categories.Add(new Category { Name = "BAR" });
        job.Categories.Add(new Category { Name = "RESTAURANT" });
        Assert.Equal("BAR, RESTAURANT, ", job.ToString());

        var clone = (Job)job.Clone();
        // The clone has its own Id and no categories yet still equals its source, so Job equality
        // ignores both; a differing Summary makes jobs unequal.
        Assert.NotEqual(job.Id, clone.Id);
        Assert.Empty(clone.Categories);
        Assert.True(clone.Equals(job));
        Assert.False(new Job { Title = "Bar Tender", Summary = "Other" }.Equals(job));
    }

    [Fact]
    public void Categories_are_equal_by_name_and_brands_by_id()
    {
        var categories = new[] { new Category { Name = "BAR" }, new Category { Name = "BAR" }, new Category { Name = "CULINARY" } };
        // A Category instance serves as the comparer, so Distinct keeps the first of the two BAR
        // entries.
        Assert.Equal(new[] { "BAR", "CULINARY" }, categories.Distinct(new Category()).Select(c => c.Name));
        Assert.True(categories[0].Equals(categories[1]));

        var brand = new Branding { Name = "HARBORLIGHT" };
        Assert.True(brand.Equals(new Branding { Id = brand.Id, Name = "OTHER" }));
        Assert.False(brand.Equals(new Branding { Name = "HARBORLIGHT" }));
    }
}
