using System.Net.Http.Json;

namespace PrinoTor.NorteVik.Model.Services;

/// <summary>
/// Extension that controls the data provider
/// </summary>
public class ProviderData : IProviderDataService
{
    /// <summary>
    /// The HttpClient is supplied by the caller, and the relative paths below need its BaseAddress
    /// set.
    /// </summary>
    private HttpClient Http { get; set; }


    public ProviderData(HttpClient http)
    {
        Http = http;
    }


    /// <summary>
    /// Get branding application
    /// </summary>
    /// <returns>Branding object</returns>
    public async Task<Branding?> GetBrandingAsync()
    {
        // Returns a single brand, not a list; a JSON null body yields null.
        return await Http.GetFromJsonAsync<Branding>("/brandings");
    }


    /// <summary>
    /// Method that get all catagories
    /// </summary>
    /// <returns>IEnumerable category objects</returns>
    public async Task<IEnumerable<Category>?> GetCategories(string branding)
    {
        // The brand value is put into the path as given, without escaping, so a value holding "/"
        // or "?" changes the route.
        return await Http.GetFromJsonAsync<IEnumerable<Category>>($"/Categories/{branding}");
    }


    /// <summary>
    /// Method that get all jobs
    /// </summary>
    /// <returns>IEnumerable job objects</returns>
    public async Task<IEnumerable<Job>?> GetJobs(string branding)
    {
        // The brand value goes into the path as given; a non-success status throws
        // HttpRequestException.
        return await Http.GetFromJsonAsync<IEnumerable<Job>>($"/Jobs/{branding}");
    }


    /// <summary>
    /// Method that get all jobs by category
    /// </summary>
    /// <returns>IEnumerable job objects</returns>
    public async Task<IEnumerable<Job>?> GetJobsCategory(Guid category)
    {
        // The Guid is written in its default hyphenated form.
        return await Http.GetFromJsonAsync<IEnumerable<Job>>($"/JobsByCategory/{category}");
    }


    /// <summary>
    /// Method that get a single job 
    /// </summary>
    /// <param name="jobId">Job identify</param>
    /// <returns>Job data</returns>
    public async Task<Job> GetJobById(Guid jobId)
    {
        // The return type is not nullable, yet a JSON null body still yields null here.
        return await Http.GetFromJsonAsync<Job>($"/JobById/{jobId}");
    }


    /// <summary>
    /// Method that get Applicant Resume
    /// </summary>
    /// <param name="applicant">Applicant identity</param>
    /// <returns>Resume string</returns>
    public async Task<string> GetResume(Guid applicant)
    {
        // Returns the response body as raw text, without JSON parsing; a non-success status throws
        // HttpRequestException.
        return await Http.GetStringAsync($"/ResumeApplicant/{applicant}");
    }
}
