/*
 * A calendar entry with no JSON attributes, so its serialized keys follow the property names and
 * any naming policy in effect.
 */
using System;

namespace SolvoRa.Application.Dtos.Visita;

public class VisitaCalendarioDto : BaseDto
{
    public int ID { get; set; }
    public DateTime START { get; set; }
    public string TITLE { get; set; }
    public string NOME_PRODUTOR { get; set; }
    public string NUM_TELEFONE { get; set; }
    public int COD_PROPRIEDADE { get; set; }
}
