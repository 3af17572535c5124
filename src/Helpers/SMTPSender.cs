/*
 * Sends job application emails in two ways. SendNotification uses System.Net.Mail with SMTP
 * settings and attaches the resume stream. SendNotification2 and SendNotificationToApplicant build
 * a SendMessagesRequest and post it through SmptMessagesApi4 with an API key. GetBodyContent and
 * GetBodyContentToApplicant produce the HTML bodies for the recruiter notice and the applicant
 * confirmation. All settings are read from IConfiguration on each call rather than cached.
 */
using Apollo.CrossCutting.Sender.SmtpApi.Messages;
using Microsoft.Extensions.Configuration;
using System.Net;
using System.Net.Mail;
using System.Text;


namespace PrinoTor.NorteVik.Model.Helpers
{
    public class SMTPSender
    {
        private IConfiguration configuration;
        public SMTPSender(IConfiguration configuration)
        {
            this.configuration = configuration;
        }
        public void SendNotification(Job job, Applicant applicant, Stream resume)
        {
            // int.Parse and bool.Parse throw when SMTPPort or SmtpEnableSSL is missing or not a
            // valid number or boolean, before any message is built.
            SmtpClient client = new SmtpClient(configuration["SMTPServer"],int.Parse(configuration["SMTPPort"]));
            client.UseDefaultCredentials = false;
            client.Credentials = new NetworkCredential(configuration["SMTPUser"], configuration["SMTPPassword"]);
            client.EnableSsl = bool.Parse(configuration["SmtpEnableSSL"]);
            
            MailMessage mail = new MailMessage();
            mail.Subject = "New Application for " + job.Title;
            // The sender address is the SMTP login, and the ForwardingEmail address is the only
            // recipient.
            mail.From = new MailAddress(configuration["SMTPUser"], "MY CORVANA CAREER");
            mail.To.Add(configuration["ForwardingEmail"]);
            mail.IsBodyHtml = true;
            // applicant.Resume supplies the attachment's file name. The stream is read from its
            // current position, so it should be rewound first.
            mail.Attachments.Add(new Attachment(resume,applicant.Resume));

            try
            {
                client.Send(mail);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Mail (with its attachment stream) and client are disposed whether or not the send
                // succeeds; on failure the exception still propagates.
                mail.Dispose();
                client.Dispose();
            }
        }

        /// <summary>
        /// The caller awaits the send; the result is false when the messages API did not accept it.
        /// </summary>
        public async Task<bool> SendNotification2(Job job, Applicant applicant, string branding, Stream resume, string host)
        {
            // Channel, From and ApiKey come from configuration; the body links to the resume
            // instead of attaching it.
            var request = new SendMessagesRequest()
            {
                Channel = configuration["Channel"],
                Subject = "New Job Application Submission",
            };

            request.Originator.From = new EmailAddress()
            {
                Name = "My Corvana Career",
                Address = configuration["From"]
            };

            request.Recipients.To.Add(new EmailAddress()
            {
                Address = configuration["ForwardingEmail"],
            });

            request.Body.Parts.Add(new MessageBodyPart()
            {
                Type = "text/html",
                Content = GetBodyContent(job,applicant,branding,host)
            });


            // The API client is disposed after the awaited send. An exception from SendMessages
            // propagates to the caller rather than becoming false.
            using (var messagesApi = new SmptMessagesApi4(configuration["ApiKey"]))
            {
                var itemsResponse = await messagesApi.SendMessages(request);
                return itemsResponse.IsSucess;
            }
        }

        /// <summary>
        /// Sends the confirmation to the applicant's own address; like SendNotification2, it returns
        /// whether the messages API accepted it.
        /// </summary>
        public async Task<bool> SendNotificationToApplicant(Job job, Applicant applicant)
        {
            var request = new SendMessagesRequest()
            {
                Channel = configuration["Channel"],
                Subject = "Application Submission",
            };
            

            request.Originator.From = new EmailAddress()
            {
                Name = "My Corvana Career",
                Address = configuration["From"]
            };

            // The confirmation goes straight to the address the applicant entered, with no
            // forwarding copy.
            request.Recipients.To.Add(new EmailAddress()
            {
                Address = applicant.Email,
            });


            request.Body.Parts.Add(new MessageBodyPart()
            {
                Type = "text/html",
                Content = GetBodyContentToApplicant(job, applicant)
            });


            using (var messagesApi = new SmptMessagesApi4(configuration["ApiKey"]))
            {
                var itemsResponse = await messagesApi.SendMessages(request);
                return itemsResponse.IsSucess;
            }
        }

        public string GetBodyContent(Job job, Applicant applicant, string branding, string host)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<br>");
            sb.AppendLine($"BRANDING : <b>{WebUtility.HtmlEncode(branding.ToUpper())}</b>");
            sb.AppendLine("<br>");
            sb.AppendLine($"Application for: <b>{WebUtility.HtmlEncode(job.Title)}</b>");
            sb.AppendLine("<br>");
            // Uses server local time in the current culture's short date and time format, so the
            // text depends on where the service runs.
            sb.AppendLine($"Submited on: <b>{DateTime.Now.ToString("g")}</b>");
            sb.AppendLine("<ul>");
            sb.AppendLine($"<li>Name: {WebUtility.HtmlEncode(applicant.Name)}</li>");
            sb.AppendLine($"<li>Email: {WebUtility.HtmlEncode(applicant.Email)}</li>");
            sb.AppendLine($"<li>Resume: <a href= \"https://{host}/downloadresume/{applicant.Id}\">Download Resume</a></li>");
            sb.AppendLine("</ul>");

            return sb.ToString();
        }

        /// <summary>
        /// Only the applicant's name varies; the rest is fixed text.
        /// </summary>
        public string GetBodyContentToApplicant(Job job, Applicant applicant)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<br>");
            sb.AppendLine($"<b>Hello {WebUtility.HtmlEncode(applicant.Name)}</b>");
            sb.AppendLine("<p>");
            sb.AppendLine("Thank you for contacting The Corvana Group. Your resume has been received and will be reviewed by our Shipboard Human Resources Department. Our recruiters are going to try to match your experience and background against our current requirements.");
            sb.AppendLine("</p>");
            sb.AppendLine("<p>");
            sb.AppendLine("Should you not hear back from us within 2 weeks, please consider we do not have any openings at the moment.");
            sb.AppendLine("</p>");
            sb.AppendLine("<p>");
            sb.AppendLine("Please feel free to apply again in the future. ");
            sb.AppendLine("</p>");
            sb.AppendLine("<br>");
            sb.AppendLine("<p>");
            sb.AppendLine("Thank you.");
            sb.AppendLine("</p>");
            

            return sb.ToString();
        }
    }
}
