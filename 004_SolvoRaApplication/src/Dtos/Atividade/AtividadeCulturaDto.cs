/*
 * Link row holding COD_ATIVIDADE and COD_CULTURA as required ints, while its own
 * COD_ATIVIDADE_CULTURA is nullable and may be null.
 */
using SolvoRa.Application.Requests;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Atividade
{
    public class AtividadeCulturaDto : BaseDto
    {       

        public int? COD_ATIVIDADE_CULTURA { get; set; }

        public int COD_ATIVIDADE { get; set; }

        public int COD_CULTURA { get; set; }
    }
}
