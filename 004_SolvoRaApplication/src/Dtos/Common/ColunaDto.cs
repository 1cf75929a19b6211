/*
 * Input form of a Coluna, with integer codes for the Coluna, its type and its SubGrupo, plus
 * order, formula and VISITA_COLUNA entries. Only FLG_COLUNA_CALCULADA has a converter,
 * BoolConverterUtilities, set through the Newtonsoft attribute alias, so it applies only when
 * Newtonsoft.Json handles this type.
 */
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;
using System.Collections.Generic;

namespace SolvoRa.Application.Dtos.Common
{
    public class ColunaDto : BaseDto
    {
        public int COD_COLUNA { get; set; }

        public string? NOM_COLUNA { get; set; }

        public string? CO_COLUNA { get; set; }

        public int? COD_TIPO_COLUNA { get; set; }

        public int? NUM_ORDEM { get; set; }

        public string? DSC_FORMULA { get; set; }

        public int? COD_SUBGRUPO { get; set; }

        [JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_COLUNA_CALCULADA { get; set; }

        public string? DSC_CAMPO_REZOLVE { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null until the code that fills the DTO sets it.
        /// </summary>
        public virtual ICollection<VisitaColunaDto> VISITA_COLUNA { get; set; }

    }
}
