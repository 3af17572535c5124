namespace PrinoTor.NorteVik.Model;

/// <summary>
/// Entity that controls the statistics of a job
/// </summary>
public class StatisticJobs
{
    /// <summary>
    /// Number of applicants to job
    /// </summary>
    public int Apllicants { get; set; }


    /// <summary>
    /// Job name
    /// </summary>
    public string JobName { get; set; }

    /// <summary>
    /// Categories job
    /// </summary>
    public List<Category> Categories { get; set; }

    /// <summary>
    /// List of brandings job
    /// </summary>
    public List<Branding> Brandings { get; set; }
}
