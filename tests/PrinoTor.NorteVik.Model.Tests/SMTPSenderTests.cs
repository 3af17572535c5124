/*
 * Drives SMTPSender's three ways of mailing an application and checks what lands in MailDev
 * through its HTTP API. SendNotification sends over SMTP with the SMTP settings; SendNotification2
 * and SendNotificationToApplicant go through the messages-API client, whose local implementation
 * also delivers to MailDev. Each test starts from an inbox that the constructor empties, sends,
 * and then polls with Inbox until a mail shows before asserting on its JSON fields. The failure
 * tests drop one setting with SenderWithout and expect an empty inbox.
 */
using System.Net.Http.Json;
using System.Text.Json;
using PrinoTor.NorteVik.Model.Helpers;

namespace PrinoTor.NorteVik.Model.Tests;

/// <summary>
/// Runs against MailDev (SMTP on 127.0.0.1:1025, API on 127.0.0.1:1080), which ./test.sh starts;
/// the messages-API stand-in delivers there too. The tests share its inbox, so they stay in this one
/// class, which xunit runs one test at a time.
/// </summary>
public class SMTPSenderTests
{
    private static readonly HttpClient MailDev = new() { BaseAddress = new Uri("http://127.0.0.1:1080") };
    /// <summary>
    /// All tests share this dictionary; SenderWithout copies it before removing a key, so no test
    /// changes it for the others.
    /// </summary>
    private static readonly Dictionary<string, string?> Settings = new()
    {
        ["SMTPServer"] = "localhost",
        ["SMTPPort"] = "1025",
        ["SmtpEnableSSL"] = "false",
        ["SMTPUser"] = "careers@harborlight.test",
        ["From"] = "no-reply@harborlight.test",
        ["ForwardingEmail"] = "hr@harborlight.test",
        ["Channel"] = "careers",
        ["ApiKey"] = "test-key",
    };

    private readonly Job job = new() { Title = "Assistant Baker", Summary = "Bakes", Description = "Bakes bread" };
    /// <summary>
    /// The name holds &lt;, &gt; and &amp;, so the HTML assertions can see that it is encoded.
    /// </summary>
    private readonly Applicant applicant = new() { Name = "Ann <Lee> & Co", Email = "ann@applicant.test", Resume = "ann-resume.pdf" };

    public SMTPSenderTests()
    {
        // xunit creates a fresh instance for each test, so the inbox is cleared before every test;
        // a constructor can't await, hence the blocking Result.
        MailDev.DeleteAsync("/api/email/all").Result.EnsureSuccessStatusCode();
    }

    private static SMTPSender Sender(Dictionary<string, string?> settings) => new(SettingsCollection.Build(settings));

    private static SMTPSender SenderWithout(string key)
    {
        var settings = new Dictionary<string, string?>(Settings);
        settings.Remove(key);
        return Sender(settings);
    }

    private static async Task<JsonElement[]> Mails() => (await MailDev.GetFromJsonAsync<JsonElement[]>("/api/email"))!;

    /// <summary>
    /// Waits a few seconds at most for a mail to show in MailDev's API.
    /// </summary>
    private static async Task<JsonElement[]> Inbox()
    {
        JsonElement[] mails = [];
        // Polls up to 50 times, 100 ms apart after the first try, so the wait lasts about five
        // seconds at most. If nothing arrives, the empty array makes the caller's Assert.Single
        // fail.
        for (var i = 0; i < 50 && mails.Length == 0; i++)
        {
            if (i > 0) await Task.Delay(100);
            mails = await Mails();
        }
        return mails;
    }

    private static string Text(JsonElement mail, string property) => mail.GetProperty(property).GetString()!;

    /// <summary>
    /// Gives the address of the first entry in the mail's "to" list.
    /// </summary>
    private static string To(JsonElement mail) => Text(mail.GetProperty("to")[0], "address");

    [Fact]
    public async Task SendNotification_mails_the_resume_to_HR()
    {
        var resume = new byte[] { 37, 80, 68, 70, 1, 2, 3 };

        // The mail may reach MailDev's API a moment after the send, and Inbox waits for it.
        Sender(Settings).SendNotification(job, applicant, new MemoryStream(resume));

        var mail = Assert.Single(await Inbox());
        Assert.Equal("hr@harborlight.test", To(mail));
        Assert.Equal("New Application for Assistant Baker", Text(mail, "subject"));
        var attachment = Assert.Single(mail.GetProperty("attachments").EnumerateArray());
        // The attachment takes the applicant's Resume value as its file name.
        Assert.Equal("ann-resume.pdf", Text(attachment, "filename"));
        // MailDev serves the attachment under its generated file name, so that name, not the
        // original one, builds the download path.
        var bytes = await MailDev.GetByteArrayAsync($"/api/email/{Text(mail, "id")}/attachment/{Text(attachment, "generatedFileName")}");
        Assert.Equal(resume, bytes);
    }

    [Fact]
    public async Task SendNotification2_mails_HR_the_application_through_the_messages_API()
    {
        // An empty stream is enough because the checks below cover only the HTML body.
        Assert.True(await Sender(Settings).SendNotification2(job, applicant, "harborlight", new MemoryStream(), "careers.harborlight.test"));

        var mail = Assert.Single(await Inbox());
        Assert.Equal("hr@harborlight.test", To(mail));
        Assert.Equal("New Job Application Submission", Text(mail, "subject"));
        var html = Text(mail, "html");
        // The brand passed in lowercase appears uppercased in bold.
        Assert.Contains("<b>HARBORLIGHT</b>", html);
        Assert.Contains("Name: Ann &lt;Lee&gt; &amp; Co", html);
        // The link joins https, the host argument, /downloadresume/ and the applicant's Id.
        Assert.Contains($"https://careers.harborlight.test/downloadresume/{applicant.Id}", html);
    }

    [Fact]
    public async Task SendNotificationToApplicant_confirms_to_the_applicant()
    {
        Assert.True(await Sender(Settings).SendNotificationToApplicant(job, applicant));

        var mail = Assert.Single(await Inbox());
        Assert.Equal("ann@applicant.test", To(mail));
        Assert.Equal("Application Submission", Text(mail, "subject"));
        Assert.Contains("Hello Ann &lt;Lee&gt; &amp; Co", Text(mail, "html"));
    }

    [Fact]
    public async Task SendNotification2_reports_a_failed_send_of_the_messages_API()
    {
        // Without a From setting the send fails, and SendNotification2 reports it as false instead
        // of throwing.
        Assert.False(await SenderWithout("From").SendNotification2(job, applicant, "harborlight", new MemoryStream(), "careers.harborlight.test"));

        Assert.Empty(await Mails());
    }

    [Fact]
    public async Task SendNotification_without_a_port_throws_and_sends_nothing()
    {
        // A missing port makes SendNotification throw, and the inbox check shows nothing went out
        // before it did.
        Assert.ThrowsAny<Exception>(() => SenderWithout("SMTPPort").SendNotification(job, applicant, new MemoryStream([1])));

        Assert.Empty(await Mails());
    }
}
