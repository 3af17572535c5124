/*
 * Seeds a fresh InMemory database with SeedData.Initialize and checks the stored counts, the
 * brand's links and the Identity roles. Identity core with roles is registered over the same
 * context, so RoleManager can read the roles that the seeder wrote.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using PrinoTor.NorteVik.Model.Data;

namespace PrinoTor.NorteVik.Model.Tests;

public class SeedDataTests
{
    [Fact]
    public async Task Initialize_stores_the_careers_graph_and_roles_that_Identity_finds()
    {
        var services = new ServiceCollection()
            .AddLogging()
            .AddDbContext<NorteVikDataContext>(o => o.UseInMemoryDatabase(Guid.NewGuid().ToString()));
        services.AddIdentityCore<UserAdminPanel>().AddRoles<IdentityRole>().AddEntityFrameworkStores<NorteVikDataContext>();
        using var provider = services.BuildServiceProvider();
        using var scope = provider.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<NorteVikDataContext>();

        SeedData.Initialize(db);
        // Clearing the tracker makes the queries below load from the store instead of reusing the
        // entities the seeder still tracks, so Include reads the saved links.
        db.ChangeTracker.Clear();

        Assert.Equal(8, db.ApolloCategories.Count());
        Assert.Equal(8, db.Categories.Count());
        Assert.Equal(11, db.Jobs.Count());
        Assert.Equal(3, db.Applicants.Count());
        Assert.Equal(6, db.ApplicantJobs.Count());
        var brand = Assert.Single(db.Brandings.Include(b => b.Categories).Include(b => b.Jobs));
        Assert.Equal((8, 11), (brand.Categories.Count, brand.Jobs.Count));
        var baker = db.Jobs.Include(j => j.Categories).Single(j => j.Title == "Assistant Baker");
        // ToString joins the category names, each with a trailing ", ", so this shows that both of
        // the baker job's links were saved.
        Assert.Equal("CULINARY, MANAGEMENT, ", baker.ToString());

        var roles = scope.ServiceProvider.GetRequiredService<RoleManager<IdentityRole>>();
        foreach (var role in new[] { ConstantValues.Administrator, ConstantValues.RH, ConstantValues.User })
        {
            Assert.True(await roles.RoleExistsAsync(role), role);
        }
    }
}
