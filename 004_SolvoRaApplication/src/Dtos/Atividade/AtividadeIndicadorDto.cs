/*
 * Link row with required int COD_ATIVIDADE and COD_INDICADOR and a nullable
 * COD_ATIVIDADE_INDICADOR, with its keys taken from the property names.
 */
using SolvoRa.Application.Requests;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Atividade
{
    public class AtividadeIndicadorDto : BaseDto
    {
        public int? COD_ATIVIDADE_INDICADOR { get; set; }

        public int COD_ATIVIDADE { get; set; }

        public int COD_INDICADOR { get; set; }
    }
}
