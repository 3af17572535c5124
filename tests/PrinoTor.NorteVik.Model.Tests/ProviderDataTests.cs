/*
 * Tests ProviderData, built over the HttpClient of the careers API hosted in-process by
 * WebApplicationFactory, whose client calls the test server directly. The expected numbers come
 * from SeedData: one brand, 8 categories and 11 jobs, 7 of them in MANAGEMENT. The last test needs
 * no host and reads a validation-error body into CErrorsResponse.
 */
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using PrinoTor.NorteVik.Model.Data;
using PrinoTor.NorteVik.Model.Services;

namespace PrinoTor.NorteVik.Model.Tests;

/// <summary>
/// Hosts the careers API stand-in in-process; it seeds its database once, so its tests share one host.
/// </summary>
public class ProviderDataTests : IClassFixture<WebApplicationFactory<Program>>
{
    private readonly WebApplicationFactory<Program> host;
    private readonly IProviderDataService provider;

    public ProviderDataTests(WebApplicationFactory<Program> host)
    {
        this.host = host;
        provider = new ProviderData(host.CreateClient());
    }

    [Fact]
    public async Task Reads_the_brand_its_categories_and_jobs()
    {
        var brand = await provider.GetBrandingAsync();
        Assert.Equal("HARBORLIGHT", brand.Name);

        // The lowercase name still matches because the route compares brand names in upper case.
        var categories = (await provider.GetCategories("harborlight")).ToList();
        Assert.Equal(8, categories.Count);
        // The categories route includes each category's EvmeriaCategory, and the seeded names
        // match.
        Assert.All(categories, c => Assert.Equal(c.Name, c.EvmeriaCategory.Name));

        var jobs = (await provider.GetJobs("harborlight")).ToList();
        Assert.Equal(11, jobs.Count);

        var management = categories.Single(c => c.Name == "MANAGEMENT");
        Assert.Equal(7, (await provider.GetJobsCategory(management.Id)).Count());

        var baker = jobs.Single(j => j.Title == "Assistant Baker");
        Assert.Equal("Assistant Baker", (await provider.GetJobById(baker.Id)).Title);
    }

    [Fact]
    public async Task Reads_a_resume_and_refuses_an_unknown_job()
    {
        Applicant applicant;
        using (var scope = host.Services.CreateScope())
        {
            // The DbContext is scoped, so a scope is needed to read an applicant straight from the
            // host's seeded store.
            applicant = scope.ServiceProvider.GetRequiredService<NorteVikDataContext>().Applicants.First();
        }

        Assert.Equal(applicant.Resume, await provider.GetResume(applicant.Id));
        // For an unknown Id the route answers 404, which ProviderData surfaces as an
        // HttpRequestException.
        await Assert.ThrowsAsync<HttpRequestException>(() => provider.GetJobById(Guid.NewGuid()));
    }

    [Fact]
    public void An_API_error_body_read_with_web_defaults_fills_the_errors_map()
    {
        var body = """{"type":"about:blank","title":"One or more validation errors occurred.","status":400,"errors":{"Email":["The Email field is required."]}}""";

        // Web defaults match the JSON names without regard to case, so status and errors are
        // filled from this problem-details body.
        var response = JsonSerializer.Deserialize<CErrorsResponse>(body, new JsonSerializerOptions(JsonSerializerDefaults.Web))!;

        Assert.Equal(400, response.status);
        Assert.Equal(["The Email field is required."], response.errors["Email"]);
    }
}
