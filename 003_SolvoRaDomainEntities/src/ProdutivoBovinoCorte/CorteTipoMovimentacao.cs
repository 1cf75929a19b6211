/*
 * Lookup of movement types with their reasons and the movements that use them. It also exposes
 * four static readonly Guids, shared by all instances and fixed at type initialization, that code
 * can compare against a type key without querying the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    public class CorteTipoMovimentacao : EntityBase
    {

        public CorteTipoMovimentacao()
        {
        }


        // PROPS
        public int? CodCorteTipoMovimentacao { get; set; }
        public string NmCorteTipoMovimentacao { get; set; }

        public virtual ICollection<CorteMotivoMovimentacao> CorteMotivoMovimentacaos { get; set; } = [];
        /// <summary>
        /// Both collections start empty.
        /// </summary>
        public virtual ICollection<CorteMovAnimalServico> CorteMovAnimalServicos { get; set; } = [];


        // STATIC PROPS TIPOS DE MOVIMENTAÇÃO SEM BANCO

        [NotMapped] public static readonly Guid AQUISICAO = new Guid("8BA30D58-8A5C-42F1-9E1C-732AE7E4DAAB");
        [NotMapped] public static readonly Guid MORTE = new Guid("5602124F-7E16-40B6-825C-BC9D76B2899A");
        [NotMapped] public static readonly Guid ABATE = new Guid("0BEAD788-A7A8-4AEF-9127-CCCD8A9CFC4E");
        [NotMapped] public static readonly Guid VENDA = new Guid("906B2140-A7B5-47F1-9CC4-AF58A239A7CA");
    }
}
