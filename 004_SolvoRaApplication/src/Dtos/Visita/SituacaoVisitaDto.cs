/*
 * Input form of a visit situation, with a non-nullable int key and its description text.
 */
using SolvoRa.Domain.Entities.Common;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class SituacaoVisitaDto : BaseDto
{
    public int COD_SITUACAO_VISITA { get; set; }
    public string DSC_SITUACAO { get; set; }
}
