/*
 * Production system shape whose upper-case names serve directly as keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Pisicultura;

public class PisciSistemaProdDto : BaseDto
{
    public int COD_SISTEMA_PROD { get; set; }
    public string? DSC_SISTEMA_PROD { get; set; }
}
