/*
 * File metadata with an optional id, type and size, plus name, content type and URL.
 */
using SolvoRa.Domain.Enumerators;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.Files
{
    public class FileDto
    {
        public Guid? Id { get; set; }

        /// <summary>
        /// DataAnnotations cap of 256 characters, enforced only where validation runs; a
        /// 257-character name fails it.
        /// </summary>
        [MaxLength(256)]
        public string FileName { get; set; }

        [MaxLength(256)]
        public string ContentType { get; set; }

        public FileType? Type { get; set; }

        public long? Size { get; set; }

        public string Url { get; set; }
    }
}
