// Stand-in for the messages-API client package Apollo.CrossCutting.Sender.SmtpApi, which no
// registry serves. It holds only what SMTPSender calls and delivers each request as one e-mail over
// SMTP to the server named by SMTPAPI_HOST and SMTPAPI_PORT (localhost and 1025 when unset).
using System.Net.Mail;

namespace Apollo.CrossCutting.Sender.SmtpApi.Messages;

public class EmailAddress
{
    public string? Name { get; set; }

    public string? Address { get; set; }
}

public class MessageBodyPart
{
    public string? Type { get; set; }

    public string? Content { get; set; }
}

public class MessageOriginator
{
    public EmailAddress? From { get; set; }
}

public class MessageRecipients
{
    public List<EmailAddress> To { get; } = new();
}

public class MessageBody
{
    public List<MessageBodyPart> Parts { get; } = new();
}

public class SendMessagesRequest
{
    public string? Channel { get; set; }

    public string? Subject { get; set; }

    public MessageOriginator Originator { get; } = new();

    public MessageRecipients Recipients { get; } = new();

    public MessageBody Body { get; } = new();
}

public class SendMessagesResponse
{
    public bool IsSucess { get; set; }
}

public class SmptMessagesApi4 : IDisposable
{
    private readonly SmtpClient client;

    public SmptMessagesApi4(string? apiKey)
    {
        client = new SmtpClient(Environment.GetEnvironmentVariable("SMTPAPI_HOST") ?? "localhost",
            int.Parse(Environment.GetEnvironmentVariable("SMTPAPI_PORT") ?? "1025"));
    }

    /// <summary>
    /// Sends the request as one HTML e-mail; any failure is answered with IsSucess false, never thrown.
    /// </summary>
    public async Task<SendMessagesResponse> SendMessages(SendMessagesRequest request)
    {
        try
        {
            using var mail = new MailMessage
            {
                From = new MailAddress(request.Originator.From!.Address!, request.Originator.From.Name),
                Subject = request.Subject,
                IsBodyHtml = true,
                Body = string.Concat(request.Body.Parts.Where(p => p.Type == "text/html").Select(p => p.Content))
            };
            request.Recipients.To.ForEach(to => mail.To.Add(new MailAddress(to.Address!, to.Name)));
            await client.SendMailAsync(mail);
            return new SendMessagesResponse { IsSucess = true };
        }
        catch (Exception)
        {
            return new SendMessagesResponse { IsSucess = false };
        }
    }

    public void Dispose()
    {
        client.Dispose();
    }
}
