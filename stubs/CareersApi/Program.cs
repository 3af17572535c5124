// Stand-in for the careers web API, which is not in this repository: it serves the routes that
// ProviderData calls from EF Core's InMemory provider, seeded once at start with SeedData.
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;
using PrinoTor.NorteVik.Model.Data;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddDbContext<NorteVikDataContext>(o => o.UseInMemoryDatabase("Careers"));
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.ReferenceHandler = ReferenceHandler.IgnoreCycles);

var app = builder.Build();

using (var scope = app.Services.CreateScope())
{
    SeedData.Initialize(scope.ServiceProvider.GetRequiredService<NorteVikDataContext>());
}

app.MapGet("/brandings", (NorteVikDataContext db) =>
    db.Brandings.Include(b => b.Categories).Include(b => b.Jobs).FirstOrDefaultAsync());

app.MapGet("/Categories/{branding}", (string branding, NorteVikDataContext db) =>
    db.Brandings.Where(b => b.Name.ToUpper() == branding.ToUpper())
        .SelectMany(b => b.Categories).Include(c => c.EvmeriaCategory).ToListAsync());

app.MapGet("/Jobs/{branding}", (string branding, NorteVikDataContext db) =>
    db.Brandings.Where(b => b.Name.ToUpper() == branding.ToUpper())
        .SelectMany(b => b.Jobs).Include(j => j.Categories).ToListAsync());

app.MapGet("/JobsByCategory/{category:guid}", (Guid category, NorteVikDataContext db) =>
    db.Jobs.Where(j => j.Categories.Any(c => c.Id == category)).ToListAsync());

app.MapGet("/JobById/{jobId:guid}", async (Guid jobId, NorteVikDataContext db) =>
    await db.Jobs.Include(j => j.Categories).FirstOrDefaultAsync(j => j.Id == jobId) is { } job
        ? Results.Ok(job)
        : Results.NotFound());

app.MapGet("/ResumeApplicant/{applicant:guid}", async (Guid applicant, NorteVikDataContext db) =>
    await db.Applicants.FindAsync(applicant) is { } found
        ? Results.Text(found.Resume)
        : Results.NotFound());

app.Run();
