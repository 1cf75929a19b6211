/*
 * Parameters for the indicators report, held mostly as public fields rather than properties.
 * COD_TALHOES starts as an empty HashSet, so duplicate plot ids collapse into one.
 */
using SolvoRa.Domain.Enumerators;
using System.Collections;
namespace SolvoRa.Application.Dtos.Relatorios
{
    public class REL_INDICADORES_PARAM
    {
        public DateTime? DAT_FINAL;
        public DateTime? DAT_INICIAL;
        public Guid COD_PROPRIEDADE { get; set; } = default!;
        public Guid? COD_USUARIO_TECNICO;
        public Guid? COD_ATIVIDADE;
        public Guid? COD_PROJETO;
        public Guid? COD_SAFRA;
        /// <summary>
        /// Not initialised, so COD_SAFRAS is null until assigned.
        /// </summary>
        public Guid[] COD_SAFRAS;
        public bool? FLG_MODELO_ANTIGO;
        public bool? FLG_VARIAVEL;
        public bool? FLG_CONCLUIDO;
        public ICollection<Guid> COD_TALHOES = new HashSet<Guid>();
        /// <summary>
        /// With an internal setter, only code in the same assembly can assign FLG_DEPRECIACAO.
        /// </summary>
        public bool? FLG_DEPRECIACAO { get; internal set; }
        public int? FLG_RESGATE;
        public int? MESMA_AMOSTRA;
        public int? NU_PERIODOS;
        public int? NU_INDICADOR;
    }
}
