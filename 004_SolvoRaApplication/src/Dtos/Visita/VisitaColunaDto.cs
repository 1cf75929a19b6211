/*
 * Represents one VisitaColuna value with Guid foreign keys, optional navigation DTOs and int
 * COD_ORI_* properties that fall back to the navigations' keys. The aliases make JsonIgnore and
 * JsonConverter refer to Newtonsoft.Json attributes, so they have no effect under
 * System.Text.Json. Under Newtonsoft.Json, the COD_ORI_* properties and the navigations are left
 * out of the JSON entirely.
 */
using SolvoRa.Application.Dtos.Item;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;
using JsonIgnore = Newtonsoft.Json.JsonIgnoreAttribute;
using System;

namespace SolvoRa.Application.Dtos.Visita
{
    public class VisitaColunaDto : BaseDto
    {
        /// <summary>
        /// These are backing fields for the COD_ORI_* properties. Once a setter or the getter
        /// fallback fills one, it is returned as stored.
        /// </summary>
        private int? _cod_ori_visita;
        private int? _cod_ori_item;
        private int? _cod_ori_propriedade;
        private int? _cod_ori_situacao_visita;

        [JsonIgnore]
        public int? COD_ORI_VISITA
        {
            // The ??= operator reads the navigation only while the field is null, then caches the
            // result. For example, with VISITA.COD_VISITA = 42 the first read returns and stores
            // 42; replacing VISITA with one whose key is 7 still yields 42 until the property is
            // set back to null. A null VISITA leaves the field null, so the next read tries again.
            get => _cod_ori_visita ??= VISITA?.COD_VISITA;
            set => _cod_ori_visita = value;
        }

        [JsonIgnore]
        public int? COD_ORI_COLUNA { get; set; }

        [JsonIgnore]
        public int? COD_ORI_ITEM
        {
            // This uses the same caching fallback, taking the key from ITEM.CD_ITEM.
            get => _cod_ori_item ??= ITEM?.CD_ITEM;
            set => _cod_ori_item = value;
        }

        [JsonIgnore]
        public int? COD_ORI_PROPRIEDADE
        {
            get => _cod_ori_propriedade ??= PROPRIEDADE?.COD_PROPRIEDADE;
            set => _cod_ori_propriedade = value;
        }

        [JsonIgnore]
        public int? COD_ORI_SITUACAO_VISITA
        {
            get => _cod_ori_situacao_visita ??= SITUACAO_VISITA?.COD_SITUACAO_VISITA;
            set => _cod_ori_situacao_visita = value;
        }

        public int? COD_VISITA_COLUNA { get; set; }

        public decimal? NUM_VALOR { get; set; }

        public int? NU_ITEM { get; set; }

        public string? DSC_VALOR { get; set; }

        public Guid COD_VISITA { get; set; }

        public Guid COD_COLUNA { get; set; }

        public Guid COD_ITEM { get; set; }

        public Guid COD_PROPRIEDADE { get; set; }

        public Guid? COD_SITUACAO_VISITA { get; set; }

        public Guid? COD_RATEIO { get; set; }

        public Guid? COD_VISITA_COLUNA_ORI { get; set; }

        /// <summary>
        /// These nullable flags are read and written through BoolConverterUtilities when
        /// Newtonsoft.Json handles this type.
        /// </summary>
        [JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_ANALISE_CONSISTENCIA { get; set; }

        [JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_ATIVO { get; set; }

        [JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_EXCECAO_INCONSISTENCIA { get; set; }

        [JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_RETORNO { get; set; }

        [JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_RESPOSTA_INCONSISTENCIA { get; set; }

        [JsonConverter(typeof(BoolConverterUtilities))]
        public bool? FLG_VERIFICADO { get; set; }

        /// <summary>
        /// The navigation DTOs are virtual and ignored by Newtonsoft.Json, so code must assign them
        /// before the COD_ORI_* fallbacks can find a key.
        /// </summary>
        [JsonIgnore]
        public virtual ColunaDto COLUNA { get; set; }

        [JsonIgnore]
        public virtual ItemDto ITEM { get; set; }

        [JsonIgnore]
        public virtual PropriedadeDto PROPRIEDADE { get; set; }

        [JsonIgnore]
        public virtual SituacaoVisitaDto SITUACAO_VISITA { get; set; }

        [JsonIgnore]
        public virtual VisitaDto VISITA { get; set; }
    }
}
