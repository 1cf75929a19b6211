/*
 * Binds a map file upload from form data; the file is required, while the FIP area id is optional.
 */
using Microsoft.AspNetCore.Http;
using System.ComponentModel.DataAnnotations;
namespace SolvoRa.Application.Requests.Fip;

public class FipArquivoMapaRequest : RequestBase
{
    public Guid? CodFipArea { get; set; }

    [Required]
    public IFormFile Arquivo { get; set; }
}
