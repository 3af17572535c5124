/*
 * Extends the Identity user with data-annotation rules for form binding: Email becomes required
 * and format-checked, PasswordHash renders as a password field, PasswordConfirm must equal it, and
 * Name is required. The overrides only add attributes and keep storage in the base properties.
 */
using Microsoft.AspNetCore.Identity;
using System.ComponentModel.DataAnnotations;

namespace PrinoTor.NorteVik.Model.Data;

    public class UserAdminPanel: IdentityUser
    {
        [Required]
        [EmailAddress]
        public override string? Email { get => base.Email; set => base.Email = value; }
    
        [DataType(DataType.Password)]
        public override string? PasswordHash { get => base.PasswordHash; set => base.PasswordHash = value; }
    
        [DataType(DataType.Password)]
        [Display(Name = "Confirm password")]
        [Compare("PasswordHash", ErrorMessage = "Password do not match")]
        public string? PasswordConfirm { get; set; }

        [Required(ErrorMessage = "This field is required")]
        [Display(Name = "Name")]
        public string? Name { get; set; }
    }
