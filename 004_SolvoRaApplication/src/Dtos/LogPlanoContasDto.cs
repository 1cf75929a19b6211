/*
 * Access log entry (token, login, remote IP, success flag, exception text) over the BaseDto audit
 * fields; keys follow the serializer's naming policy.
 */
#nullable disable

using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos;

public class LogPlanoContasDto : BaseDto
{
    public int CodLogPlanoContas { get; set; }

    public DateTime? DatAcesso { get; set; }

    public string DscToken { get; set; }

    public string DscLogin { get; set; }

    public string DscIpRemote { get; set; }

    public bool? FlgSucesso { get; set; }

    public string DscException { get; set; }
}
