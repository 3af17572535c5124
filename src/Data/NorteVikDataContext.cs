/*
 * Entity Framework Core context that joins the ASP.NET Core Identity tables for UserAdminPanel
 * users with sets for brandings, applicants, jobs, categories and applicant-job links.
 */
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace PrinoTor.NorteVik.Model.Data
{
    public class NorteVikDataContext : IdentityDbContext<UserAdminPanel>
    {
        public DbSet<Branding> Brandings { get; set; }

        public DbSet<Applicant> Applicants { get; set; }

        public DbSet<Job> Jobs { get; set; }

        public DbSet<Category> Categories { get; set; }

        public DbSet<EvmeriaCategory> ApolloCategories { get; set; }

        public DbSet<ApplicantJob> ApplicantJobs { get; set; }

        public NorteVikDataContext(DbContextOptions<NorteVikDataContext> options):base(options) 
        { 
        }
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
                                   
            // Calling the base method keeps the Identity schema configured; removing it drops the
            // user, role and claim mappings.
            base.OnModelCreating(modelBuilder);
        }        

    }


}
