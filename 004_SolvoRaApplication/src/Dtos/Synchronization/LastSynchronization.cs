/*
 * Holds a set of nullable DateTimeOffset values, one per uppercase-named property, plus a static,
 * read-only string constant. There are no methods, constructors or validation. Callers create an
 * instance, set whichever properties they need, and read them back by name. An unset property
 * stays null, which is different from any real timestamp. The instance properties are independent
 * of one another; setting one never changes another.
 */
using System;
using System.Runtime.Serialization;

namespace SolvoRa.Application.Dtos.Synchronization;

/// <summary>
/// The class has no explicit constructor, so the default parameterless one is used and every
/// DateTimeOffset? property starts as null. It is not sealed and has no base class shown. The
/// virtual members further down can be overridden by a subclass, while the rest cannot.
/// </summary>
public class LastSynchronization
{
    /// <summary>
    /// Versao is static and get-only, so it belongs to the type rather than to any instance. The
    /// expression body returns the same literal on every call, and no code path can assign it.
    /// Changing the literal changes what every reader of LastSynchronization.Versao sees at once.
    /// </summary>
    [DataMember]
    public static string Versao => "1.6.6.0";

    /// <summary>
    /// Null means no value has been set, which callers can tell apart from a real timestamp such as
    /// DateTimeOffset.MinValue. Comparisons between two DateTimeOffset values use the UTC instant,
    /// so 10:00 at offset -03:00 equals 13:00 at offset +00:00. With nullable values the lifted
    /// operators apply: if either side is null, then &lt;, &gt; and &gt;= are all false. This holds
    /// for every property of this type below.
    /// </summary>
    [DataMember]
    public DateTimeOffset? ATIVIDADE { get; set; }

    /// <summary>
    /// Like every instance property here, it has an auto-implemented getter and setter. Nothing is
    /// computed or checked, so any DateTimeOffset, including values in the future, is stored
    /// exactly as assigned.
    /// </summary>
    [DataMember]
    public DateTimeOffset? ESCOLARIDADE { get; set; }

    [DataMember]
    public DateTimeOffset? FORMACAO_ACADEMICA { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_FORRAGEIRA { get; set; }

    [DataMember]
    public DateTimeOffset? ATIVIDADE_SUBGRUPO { get; set; }

    [DataMember]
    public DateTimeOffset? ATIVIDADE_ITEM { get; set; }

    [DataMember]
    public DateTimeOffset? CATEGORIA { get; set; }

    [DataMember]
    public DateTimeOffset? COLUNA { get; set; }

    [DataMember]
    public DateTimeOffset? CONVERSAO { get; set; }

    [DataMember]
    public DateTimeOffset? EMPRESA { get; set; }

    [DataMember]
    public DateTimeOffset? ENDERECO { get; set; }

    [DataMember]
    public DateTimeOffset? ESTADO_CIVIL { get; set; }

    /// <summary>
    /// GRUPO and GRUPO_RECOMENDACAO are separate properties with separate storage. Code that reads
    /// or writes by name must use the exact spelling, because names that share a prefix are never
    /// merged.
    /// </summary>
    [DataMember]
    public DateTimeOffset? GRUPO { get; set; }

    [DataMember]
    public DateTimeOffset? GRUPO_RECOMENDACAO { get; set; }

    [DataMember]
    public DateTimeOffset? GRUPO_RECOMENDACAO_ATIVIDADE { get; set; }

    [DataMember]
    public DateTimeOffset? SITUACAO_REL_VISITA { get; set; }

    [DataMember]
    public DateTimeOffset? ITEM { get; set; }

    [DataMember]
    public DateTimeOffset? ITEM_DETALHE { get; set; }

    [DataMember]
    public DateTimeOffset? SAFRA { get; set; }

    [DataMember]
    public DateTimeOffset? PROJETO { get; set; }

    [DataMember]
    public DateTimeOffset? PROPRIEDADE { get; set; }

    [DataMember]
    public DateTimeOffset? PROPRIEDADE_ATIVIDADE { get; set; }

    [DataMember]
    public DateTimeOffset? PROPRIEDADE_PROJETO { get; set; }

    [DataMember]
    public DateTimeOffset? PROPRIEDADE_TECNICO { get; set; }

    [DataMember]
    public DateTimeOffset? PROPRIEDADE_USUARIO { get; set; }

    [DataMember]
    public DateTimeOffset? PROPRIEDADE_CULTURA_SECUNDARIA { get; set; }

    [DataMember]
    public DateTimeOffset? RECOMENDACAO { get; set; }

    [DataMember]
    public DateTimeOffset? SITUACAO_VISITA { get; set; }

    [DataMember]
    public DateTimeOffset? SUBGRUPO { get; set; }

    [DataMember]
    public DateTimeOffset? TELEFONE { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_CAMPO { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_COLUNA { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_ENDERECO { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_FUNCAO { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_TELEFONE { get; set; }

    [DataMember]
    public DateTimeOffset? UNIDADE_MEDIDA { get; set; }

    [DataMember]
    public DateTimeOffset? INDICADOR { get; set; }

    [DataMember]
    public DateTimeOffset? INDICADOR_CONFIG { get; set; }

    /// <summary>
    /// The [DataMember] attributes here set no Name, so serializers that honour the attribute use
    /// the property name as the member key. Renaming a property therefore changes the key under
    /// which its value is written and read.
    /// </summary>
    [DataMember]
    public DateTimeOffset? VISITA { get; set; }

    [DataMember]
    public DateTimeOffset? VISITA_INDICADOR_LEITE { get; set; }

    [DataMember]
    public DateTimeOffset? VISITA_COLUNA { get; set; }

    [DataMember]
    public DateTimeOffset? VISITA_OBSERVACAO { get; set; }

    [DataMember]
    public DateTimeOffset? REL_VIS_SITUACAO_RECOMENDACAO { get; set; }

    [DataMember]
    public DateTimeOffset? REL_VISITA_RECOMENDACAO { get; set; }

    [DataMember]
    public DateTimeOffset? REL_VISITA_INDICADOR { get; set; }

    [DataMember]
    public DateTimeOffset? MUNICIPIO { get; set; }

    [DataMember]
    public DateTimeOffset? UNIDADE_FEDERACAO { get; set; }

    [DataMember]
    public DateTimeOffset? VISITA_CALENDARIO { get; set; }

    [DataMember]
    public DateTimeOffset? ANALISE_CONSISTENCIA { get; set; }

    [DataMember]
    public DateTimeOffset? SITUACAO_PLANEJAMENTO { get; set; }

    [DataMember]
    public DateTimeOffset? PLANEJAMENTO { get; set; }

    [DataMember]
    public DateTimeOffset? PLANEJAMENTO_HIS { get; set; }

    [DataMember]
    public DateTimeOffset? PLANEJAMENTO_JUSTIFICATIVA { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_FATOR_SWOT { get; set; }

    [DataMember]
    public DateTimeOffset? ANALISE_SWOT { get; set; }

    [DataMember]
    public DateTimeOffset? ANALISE_SWOT_HIS { get; set; }

    [DataMember]
    public DateTimeOffset? ATIVIDADE_INDICADOR { get; set; }

    [DataMember]
    public DateTimeOffset? META { get; set; }

    [DataMember]
    public DateTimeOffset? META_HIS { get; set; }

    [DataMember]
    public DateTimeOffset? PLANO_ACAO { get; set; }

    [DataMember]
    public DateTimeOffset? PLANO_ACAO_STATUS { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_ACAO { get; set; }

    [DataMember]
    public DateTimeOffset? ACAO { get; set; }

    [DataMember]
    public DateTimeOffset? ACAO_HIS { get; set; }

    /// <summary>
    /// IR, IR_COLUNA and IR_OBSERVACAO are three separate properties that share only a name prefix.
    /// Setting one leaves the others unchanged.
    /// </summary>
    [DataMember]
    public DateTimeOffset? IR { get; set; }

    [DataMember]
    public DateTimeOffset? IR_COLUNA { get; set; }

    [DataMember]
    public DateTimeOffset? IR_OBSERVACAO { get; set; }

    [DataMember]
    public DateTimeOffset? ANALISE_LEITE { get; set; }

    [DataMember]
    public DateTimeOffset? ANIMAL { get; set; }

    [DataMember]
    public DateTimeOffset? CATEGORIA_ANIMAL { get; set; }

    [DataMember]
    public DateTimeOffset? CMT { get; set; }

    [DataMember]
    public DateTimeOffset? COBERTURA { get; set; }

    [DataMember]
    public DateTimeOffset? CONTROLE_LEITEIRO { get; set; }

    [DataMember]
    public DateTimeOffset? ESPECIE { get; set; }

    [DataMember]
    public DateTimeOffset? LOTE_PRODUCAO { get; set; }

    [DataMember]
    public DateTimeOffset? MOTIVO_MOVIMENTACAO { get; set; }

    [DataMember]
    public DateTimeOffset? MOVIMENTACAO_ANIMAL { get; set; }

    [DataMember]
    public DateTimeOffset? MOVIMENTACAO_ANIMAL_MOTIVO { get; set; }

    [DataMember]
    public DateTimeOffset? PARTO { get; set; }

    [DataMember]
    public DateTimeOffset? PESAGEM { get; set; }

    [DataMember]
    public DateTimeOffset? RACA { get; set; }

    [DataMember]
    public DateTimeOffset? SECAGEM { get; set; }

    [DataMember]
    public DateTimeOffset? TANQUE { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_MOVIMENTACAO { get; set; }

    [DataMember]
    public DateTimeOffset? SEMEN { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_OPERACAO_MOVIMENTACAO { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_USO { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_EVENTO_SANITARIO { get; set; }

    [DataMember]
    public DateTimeOffset? USUARIO { get; set; }

    [DataMember]
    public DateTimeOffset? EVENTO_SANITARIO { get; set; }

    [DataMember]
    public DateTimeOffset? VALORES_ANIMAIS { get; set; }

    [DataMember]
    public DateTimeOffset? HIS_VALORES_ANIMAIS { get; set; }

    /// <summary>
    /// This is the first virtual member. A subclass may override its getter and setter. In this
    /// class it behaves the same as the non-virtual auto-properties around it.
    /// </summary>
    [DataMember]
    public virtual DateTimeOffset? SITUACAO_COBERTURA { get; set; }

    [DataMember]
    public DateTimeOffset? ABORTO { get; set; }

    /// <summary>
    /// MOTIVO_ABORTO here and MOTIVOS_ABORTO below differ only by one letter, but each has its own
    /// backing storage. Assigning one does not update the other, so callers must choose the exact
    /// name.
    /// </summary>
    [DataMember]
    public DateTimeOffset? MOTIVO_ABORTO { get; set; }

    [DataMember]
    public virtual DateTimeOffset? MOTIVOS_ABORTO { get; set; }

    /// <summary>
    /// Although VERSAO_CONFIG is an instance timestamp like the others, it has no link to the
    /// static Versao string. Setting it does not affect Versao, and Versao does not affect it.
    /// </summary>
    [DataMember]
    public virtual DateTimeOffset? VERSAO_CONFIG { get; set; }

    [DataMember]
    public DateTimeOffset? CULTURA { get; set; }

    [DataMember]
    public DateTimeOffset? ATIVIDADE_CULTURA { get; set; }

    [DataMember]
    public DateTimeOffset? HIS_PROPRIEDADE_AREA { get; set; }

    [DataMember]
    public DateTimeOffset? HIS_TALHAO { get; set; }

    [DataMember]
    public DateTimeOffset? MOVIMENTACAO_TALHAO { get; set; }

    [DataMember]
    public DateTimeOffset? MOVIMENTACAO_TALHAO_STATUS { get; set; }

    [DataMember]
    public DateTimeOffset? MOVIMENTACAO_TALHAO_ITEM { get; set; }

    [DataMember]
    public DateTimeOffset? PROPRIEDADE_AREA { get; set; }

    [DataMember]
    public DateTimeOffset? TALHAO { get; set; }

    [DataMember]
    public DateTimeOffset? TALHAO_CULTURA { get; set; }

    [DataMember]
    public DateTimeOffset? RATEIO { get; set; }

    /// <summary>
    /// RATEIO_ITEMS is plural, while the RATEIO_ITEM_ONLINE and RATEIO_ITEM_OBSERVACAO properties
    /// that follow are singular. Name-based lookups must match each spelling exactly.
    /// </summary>
    [DataMember]
    public DateTimeOffset? RATEIO_ITEMS { get; set; }

    [DataMember]
    public DateTimeOffset? RATEIO_ITEM_ONLINE { get; set; }

    [DataMember]
    public DateTimeOffset? RATEIO_ITEM_OBSERVACAO { get; set; }

    /// <summary>
    /// TIPO_IRRIGACAO, ESTAGIO_TALHAO and the two MOTIVO_DESATIVACAO properties are virtual, while
    /// the neighbouring TIPO_MOVIMENTACAO_TALHAO is not. Only the virtual ones can be overridden by
    /// a derived class.
    /// </summary>
    [DataMember]
    public virtual DateTimeOffset? TIPO_IRRIGACAO { get; set; }

    [DataMember]
    public virtual DateTimeOffset? ESTAGIO_TALHAO { get; set; }

    [DataMember]
    public virtual DateTimeOffset? MOTIVO_DESATIVACAO { get; set; }

    [DataMember]
    public virtual DateTimeOffset? MOTIVO_DESATIVACAO_TALHAO { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_MOVIMENTACAO_TALHAO { get; set; }

    [DataMember]
    public DateTimeOffset? ADUBACAO_CORRECAO_SOLO { get; set; }

    [DataMember]
    public DateTimeOffset? COLHEITA { get; set; }

    [DataMember]
    public DateTimeOffset? ERVA_DANINHA { get; set; }

    [DataMember]
    public DateTimeOffset? FINALIDADE_PODA { get; set; }

    [DataMember]
    public DateTimeOffset? GRUPO_PRODUTOS { get; set; }

    [DataMember]
    public DateTimeOffset? IRRIGACAO { get; set; }

    [DataMember]
    public DateTimeOffset? OPERACAO_ADUBACAO { get; set; }

    [DataMember]
    public DateTimeOffset? PODA { get; set; }

    [DataMember]
    public DateTimeOffset? POS_COLHEITA { get; set; }

    [DataMember]
    public DateTimeOffset? PRAGA_DOENCA { get; set; }

    [DataMember]
    public DateTimeOffset? PRINCIPIO_ATIVO { get; set; }

    [DataMember]
    public DateTimeOffset? PRODUCAO { get; set; }

    [DataMember]
    public DateTimeOffset? RENDIMENTO { get; set; }

    [DataMember]
    public DateTimeOffset? CONTROLE_PLUVIOMETRICO { get; set; }

    [DataMember]
    public DateTimeOffset? PRODUTO { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_COLHEITA { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_PODA { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_POS_COLHEITA { get; set; }

    [DataMember]
    public DateTimeOffset? CAFE_PROCESSAMENTO { get; set; }

    [DataMember]
    public DateTimeOffset? CAFE_SECAGEM { get; set; }

    [DataMember]
    public DateTimeOffset? TIPO_CAFE { get; set; }

    [DataMember]
    public DateTimeOffset? COMERCIALIZACAO { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_ADUBACAO_CORRECAO_SOLO { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_COLHEITA_PRODUCAO { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_CONTROLE_PRAGA { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_ERVA_DANINHA { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_PODA { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_POS_COLHEITA { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_PRAGA { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_IRRIGACAO { get; set; }

    /// <summary>
    /// FRUT_FINALIDADE_FRUT_PODA and FRUT_FINALIDADE_PODA just below are two different properties,
    /// not aliases. A value set on one is not visible through the other.
    /// </summary>
    [DataMember]
    public DateTimeOffset? FRUT_FINALIDADE_FRUT_PODA { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_FINALIDADE_PODA { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_INSUMO { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_INSUMO_POS_COLHEITA { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_PROCESSO { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_PROCESSO_POS_COLHEITA { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_METODO { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_METODO_CONTROLE_PRAGA { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_OPERACAO_ADUBACAO { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_TIPO_PODA { get; set; }

    [DataMember]
    public DateTimeOffset? FRUT_CONTROLE_PLUVIOMETRICO { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_ANIMAL_CATEGORIA { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_ANIMAL_MOVIMENTACAO { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_ANIMAL_SERVICO { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_COBERTURA { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_DESMAME { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_ESTACAO_MONTA { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_LOTE { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_MANEJO { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_PESAGEM { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_TIPO_MANEJO { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_TIPO_MOVIMENTO { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_FASE { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_TRANSFERENCIA { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_MOVIMENTACAO_ANIMAL { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_TIPO_MOVIMENTACAO { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_MOTIVO_MOVIMENTACAO { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_MOV_ANIMAL_SERVICO { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_MOV_ANIMAL_SERVICO_MOTIVO { get; set; }

    [DataMember]
    public DateTimeOffset? VISITA_INDICADOR_CORTE { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_VALORES_ANIMAIS { get; set; }

    [DataMember]
    public DateTimeOffset? CORTE_HIS_VALORES_ANIMAIS { get; set; }

    /// <summary>
    /// The OV_CORTE_ properties share suffixes with the CORTE_ properties above, such as LOTE and
    /// PESAGEM. Each prefixed name is still a separate property, so setting CORTE_LOTE leaves
    /// OV_CORTE_LOTE null.
    /// </summary>
    [DataMember]
    public DateTimeOffset? OV_CORTE_ANIMAL_CATEGORIA { get; set; }

    [DataMember]
    public DateTimeOffset? OV_CORTE_ANIMAL_MOVIMENTACAO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_CORTE_ANIMAL_SERVICO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_CORTE_COBERTURA { get; set; }

    [DataMember]
    public DateTimeOffset? OV_CORTE_TIPO_COBERTURA { get; set; }

    [DataMember]
    public DateTimeOffset? OV_CORTE_DESMAME { get; set; }

    [DataMember]
    public DateTimeOffset? OV_CORTE_ESTACAO_MONTA { get; set; }

    [DataMember]
    public DateTimeOffset? OV_CORTE_LOTE { get; set; }

    [DataMember]
    public DateTimeOffset? OV_CORTE_MANEJO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_CORTE_PESAGEM { get; set; }

    [DataMember]
    public DateTimeOffset? OV_CORTE_TIPO_MANEJO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_CORTE_TIPO_MOVIMENTO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_CORTE_FASE { get; set; }

    [DataMember]
    public DateTimeOffset? OV_CORTE_TRANSFERENCIA { get; set; }

    [DataMember]
    public DateTimeOffset? VISITA_INDICADOR_OV_CORTE { get; set; }

    [DataMember]
    public DateTimeOffset? OV_CORTE_VALORES_ANIMAIS { get; set; }

    [DataMember]
    public DateTimeOffset? OV_CORTE_HIS_VALORES_ANIMAIS { get; set; }

    /// <summary>
    /// The OV_LEITE_ properties repeat suffixes that appear without a prefix earlier, such as
    /// ABORTO and ANIMAL. They are stored separately from those unprefixed properties.
    /// </summary>
    [DataMember]
    public DateTimeOffset? OV_LEITE_ABORTO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_ANALISE_LEITE { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_ANIMAL { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_CATEGORIA_ANIMAL { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_CMT { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_COBERTURA { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_CONTROLE_LEITEIRO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_ESPECIE { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_EVENTO_SANITARIO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_HIS_VALORES_ANIMAIS { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_LOTE_PRODUCAO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_MOTIVO_ABORTO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_MOTIVO_MOVIMENTACAO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_MOTIVOS_ABORTO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_MOVIMENTACAO_ANIMAL { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_PARTO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_PESAGEM { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_RACA { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_SECAGEM { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_SEMEN { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_SITUACAO_COBERTURA { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_TIPO_EVENTO_SANITARIO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_TIPO_MOVIMENTACAO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_TIPO_OPERACAO_MOVIMENTACAO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_TIPO_USO { get; set; }

    [DataMember]
    public DateTimeOffset? OV_LEITE_VALORES_ANIMAIS { get; set; }

    [DataMember]
    public DateTimeOffset? VISITA_INDICADOR_OV_LEITE { get; set; }

    /// <summary>
    /// This is the last property declared in the multi-line style. The one-line declarations that
    /// follow have the same getter, setter and attribute, so the change in layout does not change
    /// behaviour.
    /// </summary>
    [DataMember]
    public DateTimeOffset? VISITA_INDICADOR_APICULTURA { get; set; }

    //CMS
    [DataMember] public DateTimeOffset? CMS_TIPO_MENSAGEM { get; set; }
    /// <summary>
    /// A one-line [DataMember] declaration has the same effect as the attribute placed on its own
    /// line above the property.
    /// </summary>
    [DataMember] public DateTimeOffset? CMS_GRUPO_MENSAGEM { get; set; }
    [DataMember] public DateTimeOffset? CMS_MENSAGEM { get; set; }
    [DataMember] public DateTimeOffset? CMS_DESTINATARIO { get; set; }

    //FIP
    [DataMember] public DateTimeOffset? FIP_GRUPO_RECOMENDACAO { get; set; }
    [DataMember] public DateTimeOffset? FIP_SUBGRUPO_RECOMENDACAO { get; set; }

    //ISA
    [DataMember] public DateTimeOffset? ISA_GUIA { get; set; }
    [DataMember] public DateTimeOffset? ISA_QUESTIONARIO_GUIA { get; set; }
    [DataMember] public DateTimeOffset? ISA_GRUPO_PERGUNTA { get; set; }
    [DataMember] public DateTimeOffset? ISA_QUESTIONARIO { get; set; }
    [DataMember] public DateTimeOffset? ISA_PERGUNTA { get; set; }
    [DataMember] public DateTimeOffset? ISA_QUESTIONARIO_ITEM { get; set; }
    [DataMember] public DateTimeOffset? ISA { get; set; }
    [DataMember] public DateTimeOffset? ISA_ITEM { get; set; }

    //FIP
    [DataMember] public virtual DateTimeOffset? FIP_CLASSIFICACAO { get; set; }
    [DataMember] public virtual DateTimeOffset? FIP_ESTRATEGIA { get; set; }
    [DataMember] public virtual DateTimeOffset? FIP_AREA { get; set; }
    [DataMember] public virtual DateTimeOffset? FIP_AREA_ESTRATEGIA { get; set; }
    [DataMember] public virtual DateTimeOffset? FIP_RECOMENDACAO { get; set; }
    [DataMember] public virtual DateTimeOffset? FIP_STATUS_RECOMENDACAO { get; set; }
    [DataMember] public virtual DateTimeOffset? FIP_POLIGONO { get; set; }
    [DataMember] public virtual DateTimeOffset? FIP_HIS_POLIGONO { get; set; }

    //FIP - Atividade
    [DataMember] public virtual DateTimeOffset? FIP_TIPO_ATIVIDADE { get; set; }
    [DataMember] public virtual DateTimeOffset? FIP_ATIVIDADE_REALIZADA { get; set; }

    //DQ
    [DataMember] public virtual DateTimeOffset? DQ_REGRA { get; set; }
    [DataMember] public virtual DateTimeOffset? DQ_REGRA_REGIONAL { get; set; }
    [DataMember] public virtual DateTimeOffset? DQ_REGRA_ATIVIDADE { get; set; }
    [DataMember] public virtual DateTimeOffset? DQ_PARAM_REGRA { get; set; }
    [DataMember] public virtual DateTimeOffset? DQ_PARAM_REGRA_VINC { get; set; }

    //Olericultura
    [DataMember] public virtual DateTimeOffset? OLE_TIPO_HORTALICA { get; set; }
    [DataMember] public virtual DateTimeOffset? OLE_HORTALICA { get; set; }
    [DataMember] public virtual DateTimeOffset? OLE_HOR_UND_MEDIDA { get; set; }
    [DataMember] public virtual DateTimeOffset? OLE_VENDA { get; set; }
    [DataMember] public virtual DateTimeOffset? OLE_VND_VIS_COL { get; set; }

    //Piscicultura
    [DataMember] public virtual DateTimeOffset? PISCI_BIOMETRIA { get; set; }
    [DataMember] public virtual DateTimeOffset? PISCI_DESPESCA { get; set; }
    [DataMember] public virtual DateTimeOffset? PISCI_ESPECIE { get; set; }
    [DataMember] public virtual DateTimeOffset? PISCI_SISTEMA_PROD { get; set; }
    [DataMember] public virtual DateTimeOffset? PISCI_LOTE { get; set; }
    [DataMember] public virtual DateTimeOffset? PISCI_PRODUTO_COMERCIALIZACAO { get; set; }

    //Agricultura
    [DataMember] public virtual DateTimeOffset? GARDATIX_RESULTADO_ANO_SAFRA { get; set; }
    /// <summary>
    /// Unlike the other VISITA_INDICADOR_ properties earlier, this one is declared virtual. All of
    /// them still store values the same way.
    /// </summary>
    [DataMember] public virtual DateTimeOffset? VISITA_INDICADOR_PRODUCAO_RENDA { get; set; }
}
