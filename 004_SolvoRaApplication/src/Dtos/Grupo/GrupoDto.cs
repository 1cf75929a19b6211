/*
 * Input shape for a group with its name, account code, category, active flag and child SUBGRUPO
 * collection, bound through Newtonsoft attributes.
 */
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;
using System.Collections.Generic;

namespace SolvoRa.Application.Dtos.Grupo
{
    public class GrupoDto : BaseDto
    {
        public int CD_GRUPO { get; set; }
        public string? NM_GRUPO { get; set; }
        public string? CO_CONTA_REZOLVE { get; set; }
        /// <summary>
        /// Nullable flag parsed through BoolConverterUtilities.
        /// </summary>
        [JsonConverter(typeof(BoolConverterUtilities))]
        public bool? ST_ATIVO { get; set; }
        public string? CO_CATEGORIA { get; set; }
        public virtual ICollection<SubGrupoDto> SUBGRUPO { get; set; }
    }
}
