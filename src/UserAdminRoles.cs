using PrinoTor.NorteVik.Model.Data;
using Microsoft.AspNetCore.Identity;

namespace PrinoTor.NorteVik.Model;

/// <summary>
/// User admin roles
/// </summary>
public class UserAdminRoles
{
    /// <summary>
    /// List of roles by admin user
    /// </summary>
    public List<IdentityRole> identityRoles { get; set; }
    
    /// <summary>
    /// Object user
    /// </summary>
    public UserAdminPanel UserAdminPanel { get; set; }
}
