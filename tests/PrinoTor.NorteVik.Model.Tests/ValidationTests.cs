/*
 * Runs DataAnnotations validation on the applicant and admin-user forms and compares the error
 * messages.
 */
using System.ComponentModel.DataAnnotations;
using PrinoTor.NorteVik.Model.Data;

namespace PrinoTor.NorteVik.Model.Tests;

public class ValidationTests
{
    private static List<string?> Errors(object model)
    {
        var results = new List<ValidationResult>();
        // With validateAllProperties true every attribute runs, not only Required, so the password
        // comparison reports too.
        Validator.TryValidateObject(model, new ValidationContext(model), results, validateAllProperties: true);
        return results.Select(r => r.ErrorMessage).ToList();
    }

    [Fact]
    public void Forms_report_missing_fields_and_unmatched_passwords()
    {
        // An empty Name yields the single required-field message; the other fields pass.
        Assert.Equal(new[] { "This field is required" },
            Errors(new Applicant { Name = "", Email = "a@b.com", Resume = "cv.pdf" }));
        Assert.Empty(Errors(new Applicant { Name = "Ann", Email = "a@b.com", Resume = "cv.pdf" }));

        var user = new UserAdminPanel { Email = "a@b.com", Name = "Ann", PasswordHash = "secret", PasswordConfirm = "other" };
        Assert.Equal(new[] { "Password do not match" }, Errors(user));
        user.PasswordConfirm = "secret";
        Assert.Empty(Errors(user));
    }
}
