/*
 * Link row whose own COD_ATIVIDADE_SUBGRUPO is a required int while COD_ATIVIDADE and COD_SUBGRUPO
 * are nullable, the reverse of the other link rows.
 */
using SolvoRa.Application.Requests;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Atividade
{
    public class AtividadeSubGrupoDto : BaseDto
    {      

        public int COD_ATIVIDADE_SUBGRUPO { get; set; }

        public int? COD_ATIVIDADE { get; set; }

        public int? COD_SUBGRUPO { get; set; }
    }
}
