using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.CentralMensagens
{
    /// <summary>
    /// A data-quality finding produced by a rule, tied optionally to a property, visit, plan or
    /// item. The linked message is exposed as Row.
    /// </summary>
    public class CmsVerificacaoDataquality : EntityBase
    {
        /// <summary>
        /// Link templates for the screens where an issue can be fixed. Placeholders in {{name}}
        /// form are meant to be replaced with the finding's keys, so a template with
        /// {{codPlanejamento}} needs CodPlanejamento set. These are static fields that can be
        /// reassigned, and each holds one shared mutable instance, so changing LINK on one affects
        /// every user of it.
        /// </summary>
        public static LINK_MAP EDIT_AREA_PROPRIEDADE = new LINK_MAP() { LINK = "/propriedade/edit/{{codPropriedade}}?tab=2" };
        public static LINK_MAP EDIT_PROPRIEDADE = new LINK_MAP() { LINK = "/propriedade/edit/{{codPropriedade}}" };
        public static LINK_MAP LIST_PROPRIEDADE = new LINK_MAP() { LINK = "/propriedade/list" };
        public static LINK_MAP AREA_INTERVENCAO = new LINK_MAP() { LINK = "/fip/area-intervencao?scodPropriedade={{codPropriedade}}&dataquality=1" };
        public static LINK_MAP EDIT_REL_VISITA = new LINK_MAP() { LINK = "/visita/relatorio/edit/{{codVisita}}?scodPropriedade={{codPropriedade}}" };
        public static LINK_MAP LIST_REL_VISITA = new LINK_MAP() { LINK = "/visita/relatorio" };
        public static LINK_MAP LIST_REL_VISITA_PROP = new LINK_MAP() { LINK = "/visita/relatorio?scodPropriedade={{codPropriedade}}" };
        public static LINK_MAP LIST_RD = new LINK_MAP() { LINK = "/visita/receitas-despesas" };
        public static LINK_MAP EDIT_RD_PROPRIEDADE = new LINK_MAP() { LINK = "/visita/receitas-despesas?scodPropriedade={{codPropriedade}}" };
        public static LINK_MAP EDIT_RD_COMPLETE = new LINK_MAP() { LINK = "/visita/receitas-despesas/{{codPropriedade}}/{{codCategoria}}/{{codItem}}/{{codVisitaColuna}}" };
        public static LINK_MAP EDIT_RD_ONLY_ITEM = new LINK_MAP() { LINK = "/visita/receitas-despesas/{{codPropriedade}}/{{codCategoria}}/{{codItem}}" };
        public static LINK_MAP EDIT_IR_PROPRIEDADE = new LINK_MAP() { LINK = "/ir/edit?scodPropriedade={{codPropriedade}}" };
        public static LINK_MAP LIST_PLANEJAMENTO = new LINK_MAP() { LINK = "/planejamento/list?scodPropriedade={{codPropriedade}}" };
        public static LINK_MAP EDIT_PLANEJAMENTO = new LINK_MAP() { LINK = "/planejamento/edit/{{codPlanejamento}}" };
        public static LINK_MAP BOVINO_CORTE_REBANHO = new LINK_MAP() { LINK = "/produtivo/gado-corte/animais-producao?scodPropriedade={{codPropriedade}}" };
        public static LINK_MAP BOVINO_LEITE_REBANHO = new LINK_MAP() { LINK = "/produtivo/animais/producao?scodPropriedade={{codPropriedade}}" };
        public static LINK_MAP OVINO_CORTE_REBANHO = new LINK_MAP() { LINK = "/produtivo/ovinocaprinocultura-corte/animais-producao?scodPropriedade={{codPropriedade}}" };
        public static LINK_MAP OVINO_LEITE_REBANHO = new LINK_MAP() { LINK = "/produtivo/ovinocaprinocultura-leite/producao?scodPropriedade={{codPropriedade}}" };
        /// <summary>
        /// Ends in "?" so that query parameters can be appended directly.
        /// </summary>
        public static LINK_MAP DASHBOARD_CALENDARIO = new LINK_MAP() { LINK = "/dashboard?" };

        public class LINK_MAP
        {
            /// <summary>
            /// Starts empty rather than null, so string operations on a new instance do not throw.
            /// </summary>
            public string LINK { get; set; } = string.Empty;
        }

        public int? CodVerificacaoDataquality { get; set; }
        public Guid CodRegra { get; set; }
        public Guid? CodPropriedade { get; set; }
        public Guid? CodVisita { get; set; }
        public Guid? CodPlanejamento { get; set; }
        public Guid? CodItem { get; set; }

        public virtual SolvoRa.Domain.Entities.Common.Item CodItemNavigation { get; set; }
        public virtual SolvoRa.Domain.Entities.Planejamento.Planejamento CodPlanejamentoNavigation { get; set; }
        public virtual SolvoRa.Domain.Entities.Propriedade.Propriedade CodPropriedadeNavigation { get; set; }
        public virtual SolvoRa.Domain.Entities.DataQuality.DqRegra CodRegraNavigation { get; set; }
        public virtual SolvoRa.Domain.Entities.Common.Visita CodVisitaNavigation { get; set; }
        public virtual CmsMensagem Row { get; set; }
    }
}
