/*
 * Moves attachments in and out of Azure Storage. Files go to and come from blobs in one configured
 * container, and JSON messages go to a queue that shares that name. Each method reads the
 * container name and the decrypted connection string from ServiceConfiguration and builds a new
 * client per call. Any exception becomes false or null, so callers get no error details. The
 * Task-returning methods contain no await and finish their work before returning.
 */
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Specialized;
using Azure.Storage.Queues;
using Microsoft.Extensions.Configuration;


namespace PrinoTor.NorteVik.Model.Helpers
{
    public class AzureStorage
    {
        /// <summary>
        /// Built from the same IConfiguration at construction; its connection string getter
        /// decrypts on every access.
        /// </summary>
        private readonly ServiceConfiguration _config;
        public AzureStorage(IConfiguration config)
        {
            _config = new ServiceConfiguration(config);
        }

        /// <summary>
        /// document must be Base64, and invalid text throws FormatException inside the try, which
        /// gives false. Upload without an overwrite flag fails when a blob named fileName already
        /// exists, which also yields false.
        /// </summary>
        public async Task<bool> SaveAttachment(string document, string fileName)
        {
            try
            {
                var containerName = _config.ContainerName;
                var connectionString = _config.ContainerConnectionString;                

                BlobContainerClient container = new(connectionString, containerName);

                Stream data = new MemoryStream(Convert.FromBase64String(document));
                container.GetBlobClient(fileName).Upload(data);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public async Task<bool> SavePdf(Stream document, string fileName)
        {
            try
            {
                var containerName = _config.ContainerName;
                var connectionString = _config.ContainerConnectionString;

                BlobContainerClient container = new(connectionString, containerName);

                container.GetBlobClient(fileName).Upload(document);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The queue name is the container name setting. Create runs before every send so the
        /// message has a queue to land in.
        /// </summary>
        public async Task<bool> SaveAttachmentQueue(string json)
        {
            try
            {
                var containerName = _config.ContainerName;
                                
                QueueClient queueClient = new(_config.ContainerConnectionString, containerName);                
                queueClient.Create();
                queueClient.SendMessage(json);

                return true;
            }
            catch (Exception)
            {
                return false;
            }                        
        }        

        /// <summary>
        /// Returns the blob as Base64, or null both for a missing blob and for one with zero bytes.
        /// </summary>
        public string? GetAttachment(string fileName)
        {
            try
            {
                var containerName = _config.ContainerName;
                var connectionString = _config.ContainerConnectionString;

                MemoryStream ms = new MemoryStream();
                BlobContainerClient container = new(connectionString, containerName);
                container.GetBlobClient(fileName).DownloadTo(ms);

                if (ms.Length > 0)
                {                    
                    return Convert.ToBase64String(ms.ToArray());
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }

        }

        public MemoryStream? GetAttachmentAsStream(string fileName)
        {
            try
            {
                var containerName = _config.ContainerName;
                var connectionString = _config.ContainerConnectionString;

                MemoryStream ms = new MemoryStream();
                BlobContainerClient container = new(connectionString, containerName);
                container.GetBlobClient(fileName).DownloadTo(ms);

                if (ms.Length > 0)
                {
                    // DownloadTo leaves the position at the end; rewinding lets the caller read
                    // from the first byte. The caller takes ownership of the returned stream.
                    ms.Position = 0;
                    return ms;
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
