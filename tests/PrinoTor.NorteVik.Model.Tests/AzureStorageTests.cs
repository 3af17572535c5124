/*
 * Tests AzureStorage against the local Azurite emulator through the development-storage connection
 * string. The constructor encrypts that string with ServiceConfiguration and passes it as
 * ContainerConnectionString, which is the encrypted form that ServiceConfiguration decrypts when
 * read. It then makes sure the "resumes" container exists. Each test writes blobs under fresh GUID
 * names, so reruns against an emulator that keeps its data don't hit the duplicate-name refusal
 * that the last test shows. The class joins the settings collection because ServiceConfiguration
 * holds static state.
 */
using Azure.Storage.Blobs;
using Azure.Storage.Queues;
using PrinoTor.NorteVik.Model.Helpers;

namespace PrinoTor.NorteVik.Model.Tests;

/// <summary>
/// Runs against Azurite on its default loopback ports, which ./test.sh starts.
/// </summary>
[Collection(SettingsCollection.Name)]
public class AzureStorageTests
{
    private const string Container = "resumes";
    private const string DevelopmentStorage = "UseDevelopmentStorage=true";
    private readonly AzureStorage storage;

    public AzureStorageTests()
    {
        var encrypted = new ServiceConfiguration(SettingsCollection.Build(new())).EncryptUser(DevelopmentStorage);
        storage = new AzureStorage(SettingsCollection.Build(new()
        {
            ["ContainerName"] = Container,
            ["ContainerConnectionString"] = encrypted,
        }));
        // In Azure the container exists already; AzureStorage never creates it.
        new BlobContainerClient(DevelopmentStorage, Container).CreateIfNotExists();
    }

    [Fact]
    public async Task Saved_resumes_are_read_back()
    {
        var name = $"{Guid.NewGuid()}.pdf";
        // The non-ASCII letters encode to more than one byte each, so the round trip checks raw
        // bytes rather than characters.
        var bytes = "%PDF-1.4 résumé"u8.ToArray();

        Assert.True(await storage.SaveAttachment(Convert.ToBase64String(bytes), name));
        Assert.Equal(Convert.ToBase64String(bytes), storage.GetAttachment(name));
        using var stream = storage.GetAttachmentAsStream(name)!;
        // The stream comes back rewound to position 0, so callers can read it without seeking
        // first.
        Assert.Equal(0, stream.Position);
        Assert.Equal(bytes, stream.ToArray());

        var pdf = $"{Guid.NewGuid()}.pdf";
        // SavePdf takes a stream instead of base64, yet GetAttachment still returns the stored
        // bytes as base64.
        Assert.True(await storage.SavePdf(new MemoryStream(bytes), pdf));
        Assert.Equal(Convert.ToBase64String(bytes), storage.GetAttachment(pdf));
    }

    [Fact]
    public async Task SaveAttachmentQueue_queues_the_json_under_the_container_name()
    {
        var json = $"{{\"resume\":\"{Guid.NewGuid()}\"}}";

        Assert.True(await storage.SaveAttachmentQueue(json));

        var queue = new QueueClient(DevelopmentStorage, Container);
        // A peek returns at most 32 messages and leaves them queued, so messages from earlier runs
        // may remain; the check looks for this run's JSON among them.
        var messages = (await queue.PeekMessagesAsync(32)).Value;
        Assert.Contains(messages, m => m.MessageText == json);
    }

    [Fact]
    public async Task Bad_input_duplicates_and_missing_blobs_give_false_or_null()
    {
        var name = $"{Guid.NewGuid()}.pdf";

        // Invalid base64 gives false and stores nothing, so both reads of that name give null.
        Assert.False(await storage.SaveAttachment("not base64!", name));
        Assert.Null(storage.GetAttachment(name));
        Assert.Null(storage.GetAttachmentAsStream(name));

        Assert.True(await storage.SaveAttachment(Convert.ToBase64String([1, 2, 3]), name));
        // A second save under an existing name is refused and leaves the first content in place,
        // as the next line checks.
        Assert.False(await storage.SaveAttachment(Convert.ToBase64String([4, 5, 6]), name));
        Assert.Equal(Convert.ToBase64String([1, 2, 3]), storage.GetAttachment(name));
    }
}
