/*
 * Declares asynchronous reads for the branding, its categories and jobs, jobs by category Guid,
 * one job by Guid, and an applicant's resume string.
 */
namespace PrinoTor.NorteVik.Model.Services;

public interface IProviderDataService
{
    Task<Branding> GetBrandingAsync();
    Task<IEnumerable<Category>> GetCategories(string branding);
    Task<IEnumerable<Job>> GetJobs(string branding);
    Task<IEnumerable<Job>> GetJobsCategory(Guid category);
    Task<Job> GetJobById(Guid jobId);
    Task<string> GetResume(Guid applicant);
}
