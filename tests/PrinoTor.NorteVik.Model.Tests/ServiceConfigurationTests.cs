/*
 * Defines the test collection that keeps every test which builds a ServiceConfiguration from
 * running beside another. A helper turns a dictionary into an in-memory IConfiguration, and the
 * test checks that encrypted settings read back decrypted.
 */
using Microsoft.Extensions.Configuration;
using PrinoTor.NorteVik.Model.Helpers;

namespace PrinoTor.NorteVik.Model.Tests;

/// <summary>
/// ServiceConfiguration keeps its settings in a static field, so every test that builds one
/// belongs to this collection and none of them runs beside another.
/// </summary>
[CollectionDefinition(Name)]
public class SettingsCollection
{
    public const string Name = "Settings";

    public static IConfiguration Build(Dictionary<string, string?> settings) =>
        new ConfigurationBuilder().AddInMemoryCollection(settings).Build();
}

[Collection(SettingsCollection.Name)]
public class ServiceConfigurationTests
{
    [Fact]
    public void Encrypted_settings_are_decrypted_and_plain_ones_refused()
    {
        // Encrypting needs no settings; the method group is kept to encrypt each value below.
        var encrypt = new ServiceConfiguration(SettingsCollection.Build(new())).EncryptUser;
        var config = new ServiceConfiguration(SettingsCollection.Build(new()
        {
            ["ConnectionStrings:DefaultConnection"] = encrypt("Server=db;Database=careers"),
            ["ContainerConnectionString"] = encrypt("UseDevelopmentStorage=true"),
            ["ContainerName"] = "resumes",
        }));

        Assert.Equal("Server=db;Database=careers", config.DbConnectionString);
        Assert.Equal("UseDevelopmentStorage=true", config.ContainerConnectionString);
        // ContainerName is read as given, without decryption.
        Assert.Equal("resumes", config.ContainerName);

        var plain = new ServiceConfiguration(SettingsCollection.Build(new() { ["ContainerConnectionString"] = "UseDevelopmentStorage=true" }));
        // The plain value is refused only when the property is read, so the getter runs inside the
        // lambda.
        Assert.ThrowsAny<Exception>(() => plain.ContainerConnectionString);
    }
}
