/*
 * Collects rows to export as one list per table, with each table named by an upper-case property,
 * 180 in all. Every list starts as an empty List<object> created for each instance, so a caller
 * can Add rows at once, and a table it leaves alone still serializes as an empty array rather than
 * null. Rows are typed object, so each table takes records of any shape, and nothing checks that a
 * row belongs to the table it was added to. The type has no behavior; other code fills the lists
 * and then serializes the whole object or passes it on.
 */
using System.Collections.Generic;


namespace SolvoRa.Application.Dtos.Synchronization
{
    /// <summary>
    /// No JsonPropertyName attributes appear here, so a JSON serializer with default options writes
    /// each table under its property name exactly as spelled. Renaming a property, or turning on a
    /// naming policy such as camel case, changes the key that readers of the export must match.
    /// Unlike the Safra DTOs, this class has no BaseDto base.
    /// </summary>
    public class TabelasParaExportarDto
    {
        /// <summary>
        /// The initializer runs for every new instance, so two instances never share a list; adding
        /// a row to one leaves the other's ABORTO unchanged. The public setter can still replace
        /// the list, including with null, and calling Add after that throws a
        /// NullReferenceException.
        /// </summary>
        public ICollection<object> ABORTO { get; set; } = new List<object>();
        public ICollection<object> ACAO { get; set; } = new List<object>();
        /// <summary>
        /// ACAO and ACAO_HIS are independent lists. Nothing here copies, links or orders rows
        /// between a table and its _HIS counterpart, so a caller exporting both must fill each one
        /// itself.
        /// </summary>
        public ICollection<object> ACAO_HIS { get; set; } = new List<object>();
        /// <summary>
        /// List&lt;object&gt; keeps insertion order and allows duplicate and null elements. The
        /// same row added twice is exported twice, and a null row is written as a JSON null inside
        /// the array.
        /// </summary>
        public ICollection<object> ADUBACAO_CORRECAO_SOLO { get; set; } = new List<object>();
        public ICollection<object> GARDATIX_RESULTADO_ANO_SAFRA { get; set; } = new List<object>();
        public ICollection<object> ANALISE_LEITE { get; set; } = new List<object>();
        public ICollection<object> ANALISE_SWOT { get; set; } = new List<object>();
        public ICollection<object> ANALISE_SWOT_HIS { get; set; } = new List<object>();
        /// <summary>
        /// ICollection&lt;object&gt; exposes Add, Remove, Contains and Count but no indexer. Code
        /// reading a table therefore enumerates it rather than indexing by position, unless it
        /// casts to the concrete List.
        /// </summary>
        public ICollection<object> ANIMAL { get; set; } = new List<object>();
        public ICollection<object> CMT { get; set; } = new List<object>();
        public ICollection<object> COBERTURA { get; set; } = new List<object>();
        public ICollection<object> COLHEITA { get; set; } = new List<object>();
        public ICollection<object> COMERCIALIZACAO { get; set; } = new List<object>();
        public ICollection<object> CONTROLE_LEITEIRO { get; set; } = new List<object>();
        public ICollection<object> CONTROLE_PLUVIOMETRICO { get; set; } = new List<object>();
        /// <summary>
        /// The CORTE_ lists form a group by name only; there is no nested type or shared container.
        /// Code that needs every CORTE_ table must name each property, and a new table in the group
        /// needs its own property here.
        /// </summary>
        public ICollection<object> CORTE_ANIMAL_CATEGORIA { get; set; } = new List<object>();
        public ICollection<object> CORTE_ANIMAL_MOVIMENTACAO { get; set; } = new List<object>();
        public ICollection<object> CORTE_ANIMAL_SERVICO { get; set; } = new List<object>();
        public ICollection<object> CORTE_COBERTURA { get; set; } = new List<object>();
        public ICollection<object> CORTE_DESMAME { get; set; } = new List<object>();
        public ICollection<object> CORTE_ESTACAO_MONTA { get; set; } = new List<object>();
        public ICollection<object> CORTE_HIS_VALORES_ANIMAIS { get; set; } = new List<object>();
        public ICollection<object> CORTE_LOTE { get; set; } = new List<object>();
        public ICollection<object> CORTE_MANEJO { get; set; } = new List<object>();
        public ICollection<object> CORTE_MOTIVO_MOVIMENTACAO { get; set; } = new List<object>();
        public ICollection<object> CORTE_MOV_ANIMAL_SERVICO { get; set; } = new List<object>();
        public ICollection<object> CORTE_MOV_ANIMAL_SERVICO_MOTIVO { get; set; } = new List<object>();
        public ICollection<object> CORTE_PESAGEM { get; set; } = new List<object>();
        public ICollection<object> CORTE_TIPO_MOVIMENTACAO { get; set; } = new List<object>();
        public ICollection<object> CORTE_TIPO_MOVIMENTO { get; set; } = new List<object>();
        public ICollection<object> CORTE_TRANSFERENCIA { get; set; } = new List<object>();
        public ICollection<object> CORTE_VALORES_ANIMAIS { get; set; } = new List<object>();
        /// <summary>
        /// If this object is read back with System.Text.Json, a key missing from the JSON leaves
        /// the initialized empty list in place. An explicit null sets the property to null, so
        /// readers should not assume a non-null list after deserialization.
        /// </summary>
        public ICollection<object> EMPRESA { get; set; } = new List<object>();
        public ICollection<object> ENDERECO { get; set; } = new List<object>();
        public ICollection<object> ERVA_DANINHA { get; set; } = new List<object>();
        public ICollection<object> ESCOLARIDADE { get; set; } = new List<object>();
        public ICollection<object> ESTADO_CIVIL { get; set; } = new List<object>();
        public ICollection<object> ESTAGIO_TALHAO { get; set; } = new List<object>();
        public ICollection<object> EVENTO_SANITARIO { get; set; } = new List<object>();
        /// <summary>
        /// Read back with System.Text.Json, each element of an object-typed list arrives as a
        /// JsonElement rather than as a typed row, so a consumer has to convert elements itself.
        /// The FIP_ tables are handled the same way as every other list.
        /// </summary>
        public ICollection<object> FIP_AREA { get; set; } = new List<object>();
        public ICollection<object> FIP_AREA_ESTRATEGIA { get; set; } = new List<object>();
        public ICollection<object> FIP_ATIVIDADE_REALIZADA { get; set; } = new List<object>();
        public ICollection<object> FIP_HIS_POLIGONO { get; set; } = new List<object>();
        public ICollection<object> FIP_POLIGONO { get; set; } = new List<object>();
        public ICollection<object> FIP_RECOMENDACAO { get; set; } = new List<object>();
        public ICollection<object> FIP_STATUS_RECOMENDACAO { get; set; } = new List<object>();
        public ICollection<object> FORMACAO_ACADEMICA { get; set; } = new List<object>();
        /// <summary>
        /// The FRUT_ lists are separate from the similarly named lists without the prefix, such as
        /// ADUBACAO_CORRECAO_SOLO beside FRUT_ADUBACAO_CORRECAO_SOLO, or PODA beside FRUT_PODA. A
        /// row placed in one does not appear in the other.
        /// </summary>
        public ICollection<object> FRUT_ADUBACAO_CORRECAO_SOLO { get; set; } = new List<object>();
        public ICollection<object> FRUT_COLHEITA_PRODUCAO { get; set; } = new List<object>();
        public ICollection<object> FRUT_CONTROLE_PLUVIOMETRICO { get; set; } = new List<object>();
        public ICollection<object> FRUT_CONTROLE_PRAGA { get; set; } = new List<object>();
        public ICollection<object> FRUT_ERVA_DANINHA { get; set; } = new List<object>();
        public ICollection<object> FRUT_FINALIDADE_FRUT_PODA { get; set; } = new List<object>();
        public ICollection<object> FRUT_FINALIDADE_PODA { get; set; } = new List<object>();
        public ICollection<object> FRUT_INSUMO { get; set; } = new List<object>();
        public ICollection<object> FRUT_INSUMO_POS_COLHEITA { get; set; } = new List<object>();
        public ICollection<object> FRUT_IRRIGACAO { get; set; } = new List<object>();
        public ICollection<object> FRUT_METODO_CONTROLE_PRAGA { get; set; } = new List<object>();
        public ICollection<object> FRUT_PODA { get; set; } = new List<object>();
        public ICollection<object> FRUT_POS_COLHEITA { get; set; } = new List<object>();
        public ICollection<object> FRUT_PROCESSO { get; set; } = new List<object>();
        public ICollection<object> FRUT_PROCESSO_POS_COLHEITA { get; set; } = new List<object>();
        /// <summary>
        /// HIS_PROPRIEDADE_AREA, HIS_TALHAO and HIS_VALORES_ANIMAIS put HIS first, while ACAO_HIS,
        /// META_HIS and PLANEJAMENTO_HIS end with it. Both spellings are plain property names and
        /// keep their exact form as JSON keys.
        /// </summary>
        public ICollection<object> HIS_PROPRIEDADE_AREA { get; set; } = new List<object>();
        public ICollection<object> HIS_TALHAO { get; set; } = new List<object>();
        public ICollection<object> HIS_VALORES_ANIMAIS { get; set; } = new List<object>();
        /// <summary>
        /// As far as this type goes, IR, IR_COLUNA and IR_OBSERVACAO are three unrelated lists; no
        /// key or count ties the rows of one to another.
        /// </summary>
        public ICollection<object> IR { get; set; } = new List<object>();
        public ICollection<object> IR_COLUNA { get; set; } = new List<object>();
        public ICollection<object> IR_OBSERVACAO { get; set; } = new List<object>();
        public ICollection<object> IRRIGACAO { get; set; } = new List<object>();
        public ICollection<object> ISA { get; set; } = new List<object>();
        public ICollection<object> ISA_ITEM { get; set; } = new List<object>();
        public ICollection<object> LOTE_PRODUCAO { get; set; } = new List<object>();
        public ICollection<object> META { get; set; } = new List<object>();
        public ICollection<object> META_HIS { get; set; } = new List<object>();
        /// <summary>
        /// MOTIVO_ABORTO and MOTIVOS_ABORTO, four lines apart, are two distinct properties with two
        /// distinct JSON keys, so a consumer must read the one the producer filled. The same pair
        /// appears again under OV_LEITE_.
        /// </summary>
        public ICollection<object> MOTIVO_ABORTO { get; set; } = new List<object>();
        public ICollection<object> MOTIVO_DESATIVACAO { get; set; } = new List<object>();
        public ICollection<object> MOTIVO_DESATIVACAO_TALHAO { get; set; } = new List<object>();
        public ICollection<object> MOTIVO_MOVIMENTACAO { get; set; } = new List<object>();
        public ICollection<object> MOTIVOS_ABORTO { get; set; } = new List<object>();
        public ICollection<object> MOVIMENTACAO_ANIMAL { get; set; } = new List<object>();
        public ICollection<object> MOVIMENTACAO_ANIMAL_MOTIVO { get; set; } = new List<object>();
        public ICollection<object> MOVIMENTACAO_TALHAO { get; set; } = new List<object>();
        public ICollection<object> MOVIMENTACAO_TALHAO_ITEM { get; set; } = new List<object>();
        public ICollection<object> MOVIMENTACAO_TALHAO_STATUS { get; set; } = new List<object>();
        public ICollection<object> OLE_VENDA { get; set; } = new List<object>();
        public ICollection<object> OLE_VND_VIS_COL { get; set; } = new List<object>();
        /// <summary>
        /// The OV_CORTE_ lists repeat many CORTE_ names but are separate properties. The group also
        /// has names with no CORTE_ counterpart, such as OV_CORTE_FASE, OV_CORTE_TIPO_COBERTURA and
        /// OV_CORTE_TIPO_MANEJO.
        /// </summary>
        public ICollection<object> OV_CORTE_ANIMAL_CATEGORIA { get; set; } = new List<object>();
        public ICollection<object> OV_CORTE_ANIMAL_MOVIMENTACAO { get; set; } = new List<object>();
        public ICollection<object> OV_CORTE_ANIMAL_SERVICO { get; set; } = new List<object>();
        public ICollection<object> OV_CORTE_COBERTURA { get; set; } = new List<object>();
        public ICollection<object> OV_CORTE_DESMAME { get; set; } = new List<object>();
        public ICollection<object> OV_CORTE_ESTACAO_MONTA { get; set; } = new List<object>();
        public ICollection<object> OV_CORTE_FASE { get; set; } = new List<object>();
        public ICollection<object> OV_CORTE_HIS_VALORES_ANIMAIS { get; set; } = new List<object>();
        public ICollection<object> OV_CORTE_LOTE { get; set; } = new List<object>();
        public ICollection<object> OV_CORTE_MANEJO { get; set; } = new List<object>();
        public ICollection<object> OV_CORTE_PESAGEM { get; set; } = new List<object>();
        public ICollection<object> OV_CORTE_TIPO_COBERTURA { get; set; } = new List<object>();
        public ICollection<object> OV_CORTE_TIPO_MANEJO { get; set; } = new List<object>();
        public ICollection<object> OV_CORTE_TRANSFERENCIA { get; set; } = new List<object>();
        public ICollection<object> OV_CORTE_VALORES_ANIMAIS { get; set; } = new List<object>();
        /// <summary>
        /// The OV_LEITE_ lists likewise mirror unprefixed names such as ABORTO, ANIMAL, PARTO and
        /// SEMEN as separate properties. Adding a table that exists in both forms means adding two
        /// properties.
        /// </summary>
        public ICollection<object> OV_LEITE_ABORTO { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_ANALISE_LEITE { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_ANIMAL { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_CATEGORIA_ANIMAL { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_CMT { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_COBERTURA { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_CONTROLE_LEITEIRO { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_ESPECIE { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_EVENTO_SANITARIO { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_HIS_VALORES_ANIMAIS { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_LOTE_PRODUCAO { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_MOTIVO_ABORTO { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_MOTIVO_MOVIMENTACAO { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_MOTIVOS_ABORTO { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_MOVIMENTACAO_ANIMAL { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_PARTO { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_PESAGEM { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_RACA { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_SECAGEM { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_SEMEN { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_SITUACAO_COBERTURA { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_TIPO_EVENTO_SANITARIO { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_TIPO_MOVIMENTACAO { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_TIPO_OPERACAO_MOVIMENTACAO { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_TIPO_USO { get; set; } = new List<object>();
        public ICollection<object> OV_LEITE_VALORES_ANIMAIS { get; set; } = new List<object>();
        /// <summary>
        /// PARTO, PESAGEM, SECAGEM and SEMEN repeat OV_LEITE_ names without the prefix. Like the
        /// other pairs, each is filled and exported on its own.
        /// </summary>
        public ICollection<object> PARTO { get; set; } = new List<object>();
        public ICollection<object> PESAGEM { get; set; } = new List<object>();
        /// <summary>
        /// The three PISCI_ lists have no counterpart elsewhere in the class and behave like every
        /// other table: they stay empty until a caller adds rows.
        /// </summary>
        public ICollection<object> PISCI_BIOMETRIA { get; set; } = new List<object>();
        public ICollection<object> PISCI_DESPESCA { get; set; } = new List<object>();
        public ICollection<object> PISCI_LOTE { get; set; } = new List<object>();
        /// <summary>
        /// PLANEJAMENTO, PLANEJAMENTO_HIS and PLANEJAMENTO_JUSTIFICATIVA are kept apart, as are
        /// PLANO_ACAO and PLANO_ACAO_STATUS. Nothing here checks that rows in one refer to rows in
        /// another.
        /// </summary>
        public ICollection<object> PLANEJAMENTO { get; set; } = new List<object>();
        public ICollection<object> PLANEJAMENTO_HIS { get; set; } = new List<object>();
        public ICollection<object> PLANEJAMENTO_JUSTIFICATIVA { get; set; } = new List<object>();
        public ICollection<object> PLANO_ACAO { get; set; } = new List<object>();
        public ICollection<object> PLANO_ACAO_STATUS { get; set; } = new List<object>();
        public ICollection<object> PODA { get; set; } = new List<object>();
        public ICollection<object> POS_COLHEITA { get; set; } = new List<object>();
        public ICollection<object> PRAGA_DOENCA { get; set; } = new List<object>();
        public ICollection<object> PRODUCAO { get; set; } = new List<object>();
        /// <summary>
        /// The six PROPRIEDADE lists share only a prefix. Each is its own property, key and empty
        /// list, and the class does not check that rows across them agree.
        /// </summary>
        public ICollection<object> PROPRIEDADE { get; set; } = new List<object>();
        public ICollection<object> PROPRIEDADE_AREA { get; set; } = new List<object>();
        public ICollection<object> PROPRIEDADE_ATIVIDADE { get; set; } = new List<object>();
        public ICollection<object> PROPRIEDADE_CULTURA_SECUNDARIA { get; set; } = new List<object>();
        public ICollection<object> PROPRIEDADE_TECNICO { get; set; } = new List<object>();
        public ICollection<object> PROPRIEDADE_USUARIO { get; set; } = new List<object>();
        /// <summary>
        /// RATEIO_ITEMS ends in a plural, while RATEIO_ITEM_OBSERVACAO and RATEIO_ITEM_ONLINE use
        /// the singular. Because the property names are the JSON keys, anything that reads the
        /// export must spell each one exactly as here.
        /// </summary>
        public ICollection<object> RATEIO { get; set; } = new List<object>();
        public ICollection<object> RATEIO_ITEM_OBSERVACAO { get; set; } = new List<object>();
        public ICollection<object> RATEIO_ITEM_ONLINE { get; set; } = new List<object>();
        public ICollection<object> RATEIO_ITEMS { get; set; } = new List<object>();
        public ICollection<object> REL_VISITA_INDICADOR { get; set; } = new List<object>();
        public ICollection<object> REL_VISITA_RECOMENDACAO { get; set; } = new List<object>();
        public ICollection<object> RENDIMENTO { get; set; } = new List<object>();
        public ICollection<object> SECAGEM { get; set; } = new List<object>();
        public ICollection<object> SEMEN { get; set; } = new List<object>();
        /// <summary>
        /// TALHAO and TALHAO_CULTURA sit apart from ESTAGIO_TALHAO, HIS_TALHAO,
        /// MOTIVO_DESATIVACAO_TALHAO, the MOVIMENTACAO_TALHAO lists and TIPO_MOVIMENTACAO_TALHAO.
        /// Those lists are spread through the class by name rather than grouped.
        /// </summary>
        public ICollection<object> TALHAO { get; set; } = new List<object>();
        public ICollection<object> TALHAO_CULTURA { get; set; } = new List<object>();
        public ICollection<object> TANQUE { get; set; } = new List<object>();
        public ICollection<object> TELEFONE { get; set; } = new List<object>();
        /// <summary>
        /// The TIPO_ lists are ordinary lists of object like the rest. Nothing makes them read-only
        /// or pre-filled, so they stay empty unless a caller adds rows.
        /// </summary>
        public ICollection<object> TIPO_ACAO { get; set; } = new List<object>();
        public ICollection<object> TIPO_CAFE { get; set; } = new List<object>();
        public ICollection<object> TIPO_ENDERECO { get; set; } = new List<object>();
        public ICollection<object> TIPO_EVENTO_SANITARIO { get; set; } = new List<object>();
        public ICollection<object> TIPO_FORRAGEIRA { get; set; } = new List<object>();
        public ICollection<object> TIPO_MOVIMENTACAO_TALHAO { get; set; } = new List<object>();
        /// <summary>
        /// USUARIO and USUARIO_CATEGORIA are independent of PROPRIEDADE_USUARIO; a row in one is
        /// not reflected in the others.
        /// </summary>
        public ICollection<object> USUARIO { get; set; } = new List<object>();
        public ICollection<object> USUARIO_CATEGORIA { get; set; } = new List<object>();
        public ICollection<object> VALORES_ANIMAIS { get; set; } = new List<object>();
        /// <summary>
        /// VISITA, VISITA_CALENDARIO, VISITA_COLUNA and VISITA_OBSERVACAO are separate from
        /// REL_VISITA_INDICADOR and REL_VISITA_RECOMENDACAO, which are declared earlier.
        /// </summary>
        public ICollection<object> VISITA { get; set; } = new List<object>();
        public ICollection<object> VISITA_CALENDARIO { get; set; } = new List<object>();
        public ICollection<object> VISITA_COLUNA { get; set; } = new List<object>();
        /// <summary>
        /// There are six VISITA_INDICADOR_ lists, one per suffix. A consumer that handles them
        /// together must name each one, since the class offers no way to enumerate its tables other
        /// than reflection over its properties.
        /// </summary>
        public ICollection<object> VISITA_INDICADOR_APICULTURA { get; set; } = new List<object>();
        public ICollection<object> VISITA_INDICADOR_CORTE { get; set; } = new List<object>();
        public ICollection<object> VISITA_INDICADOR_LEITE { get; set; } = new List<object>();
        public ICollection<object> VISITA_INDICADOR_OV_CORTE { get; set; } = new List<object>();
        public ICollection<object> VISITA_INDICADOR_OV_LEITE { get; set; } = new List<object>();
        public ICollection<object> VISITA_INDICADOR_PRODUCAO_RENDA { get; set; } = new List<object>();
        /// <summary>
        /// Last table. Any table added to the class needs a new property with the same empty-list
        /// initializer; without it the property starts as null and breaks callers that Add without
        /// checking.
        /// </summary>
        public ICollection<object> VISITA_OBSERVACAO { get; set; } = new List<object>();
    }
}
