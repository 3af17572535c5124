// Seeds the careers data into EF Core's InMemory provider, standing in for SQL Server, and prints
// the brand with each of its jobs and their categories.
using Microsoft.EntityFrameworkCore;
using PrinoTor.NorteVik.Model.Data;

var options = new DbContextOptionsBuilder<NorteVikDataContext>().UseInMemoryDatabase("Example").Options;

using (var db = new NorteVikDataContext(options))
{
    SeedData.Initialize(db);
}

using (var db = new NorteVikDataContext(options))
{
    foreach (var brand in db.Brandings.Include(b => b.Jobs).ThenInclude(j => j.Categories))
    {
        Console.WriteLine(brand.Name);
        foreach (var job in brand.Jobs)
        {
            Console.WriteLine($"  {job.Title}: {job}");
        }
    }
}
