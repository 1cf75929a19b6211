/*
 * Holds one answer of an ISA, with nullable number, text and date slots for the response.
 */
using System;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Isa;

namespace SolvoRa.Application.Dtos.Isa;

public class IsaItemDto : BaseDto
{
    public int? COD_ISA_ITEM { get; set; }
    public int? COD_ISA { get; set; }
    public int? COD_QUESTIONARIO_ITEM { get; set; }
    public decimal? NU_RESPOSTA { get; set; }
    public string TEXT_RESPOSTA { get; set; }
    public DateTime? DAT_RESPOSTA { get; set; }

}
