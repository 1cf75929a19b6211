/*
 * Subgroup entity that belongs to one Grupo through the CodGrupo Guid, with a name, an external
 * account code and three optional flags. Static properties give fixed Guid keys for particular
 * subgroups: lists under the region for non-mapped attributes and single Guids for the activity
 * groups. Both kinds are expression-bodied, so each read parses the strings again and returns a
 * new value; a caller that edits a returned list changes nothing for later reads. Collections of
 * related configuration, items and columns start as empty lists.
 */
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.Common;

/// <summary>
/// Classe que representa o SubGrupo de coluna no plano de trabalho do técnico (visita técnica)
/// </summary>
public partial class SubGrupo : EntityBase
{
    public int CodSubgrupo { get; set; }

    /// <summary>
    /// chave pe relação ao grupo
    /// </summary>
    public Guid CodGrupo { get; set; }
    public string NmSubgrupo { get; set; }
    public string CoContaRezolve { get; set; }
    /// <summary>
    /// Nullable flags have three states; a filter written as StAtivo == true leaves out rows where
    /// the value is null, while != false keeps them.
    /// </summary>
    public bool? StAtivo { get; set; }
    public bool? FlgLancamentoMensal { get; set; }
    public bool? FlgAmbiental { get; set; }


    #region "Atributos não-mapeados"
    /// <summary>
    /// NotMapped, so it is not persisted and is not filled from CodGrupo by anything in this class.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodGrupoInt { get; set; }

    /// <summary>
    /// Each access builds a new List, so checks should use Contains on the result, e.g.
    /// SG_PLANTIO.Contains(codSubgrupoGuid).
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static List<Guid> SG_GESTAO_TECNICA => new List<Guid>() { Guid.Parse("BF4F05DF-3418-416C-BC2D-8B00AECB3B73") };

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static List<Guid> SG_PLANTIO => new List<Guid>() { Guid.Parse("C9BB8C48-1DBC-4CC4-88C6-2116EB1EE5B8") };

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static List<Guid> SG_MO_FAMILIAR => new List<Guid>() { Guid.Parse("BBC36936-C47F-4CD5-82F0-0A79B9CB1774") };

    /// <summary>
    /// The only list here with two keys, so comparing against its first element alone would miss
    /// the second subgroup; use Contains.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static List<Guid> SG_ADUBACAO_VIA_SOLO => new List<Guid>() {
        Guid.Parse("935A4768-3457-489F-9A48-36F4DC6AEA83"),
        Guid.Parse("944A4E0F-86BE-4938-AC7B-4DD007C244D2")
    };

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static List<Guid> SG_ADUBACAO_VIA_FOLHA => new List<Guid>() { Guid.Parse("8EFE0064-E95A-4603-A526-50C46131902F") };

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static List<Guid> SG_CONTROLE_PRAGAS_DOENCAS => new List<Guid>() { Guid.Parse("6EF93999-2BCC-433F-AE24-70A0B1265C95") };

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static List<Guid> SG_CONTROLE_PLANTAS_DANINHAS => new List<Guid>() { Guid.Parse("163333E8-A97D-4BDB-9926-4969A295F80D") };

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static List<Guid> SG_IRRIGACAO => new List<Guid>() { Guid.Parse("F091FC14-45CA-4BC6-A69E-1E5ED06B9F91") };

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static List<Guid> SG_PODA_DESBROTA => new List<Guid>() { Guid.Parse("01FBEF3A-7F18-40B8-B365-395786A8A238") };

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static List<Guid> SG_COLHEIRA => new List<Guid>() { Guid.Parse("837B7A14-A95C-431A-B243-E1176A67484A") };

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static List<Guid> SG_POS_COLHEIRA => new List<Guid>() { Guid.Parse("5DC0CE8A-1D35-436A-8D53-0970FB316997") };

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static List<Guid> SG_COMERCIALIZACAO => new List<Guid>() { Guid.Parse("EB26B6EC-BB6F-4733-90A7-5CBA313531EB") };
    #endregion

    public virtual Grupo CodGrupoNavigation { get; set; }

    #region Ids dos grupos de Atividades
    /// <summary>
    /// Getter parses the string on every read, unlike the static readonly Guids in
    /// RelVisSituacaoRecomendacao, which are parsed once.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static Guid SG_PRODUCAOANIMAL { get { return Guid.Parse("1D7259F0-D7ED-45EA-9F0F-043F4461BA66"); } }
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static Guid SG_PRODUCAOVEGETAL { get { return Guid.Parse("B5CD1255-7799-46D9-9DE8-217F79674332"); } }
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static Guid SG_PRODUTOAGROINDUSTRIA { get { return Guid.Parse("B33147BF-2E64-4D03-A6E8-5D9C06AC280F"); } }
    #endregion

    public virtual ICollection<AnaliseConsistencia> AnaliseConsistencia { get; set; } = new List<AnaliseConsistencia>();

    public virtual ICollection<Atividade.AtividadeSubGrupo> AtividadeSubgrupos { get; set; } = new List<Atividade.AtividadeSubGrupo>();

    public virtual ICollection<Common.Coluna> Colunas { get; set; } = new List<Common.Coluna>();

    /// <summary>
    /// Two separate relationships from IndicadorConfig to SubGrupo, so one IndicadorConfig row can
    /// appear in either collection, or both, depending on which of its references point to this
    /// subgroup.
    /// </summary>
    public virtual ICollection<Common.IndicadorConfig> IndicadorConfigCodSubgrupoInNavigations { get; set; } = new List<Common.IndicadorConfig>();

    public virtual ICollection<Common.IndicadorConfig> IndicadorConfigCodSubgrupoNotNavigations { get; set; } = new List<Common.IndicadorConfig>();

    /// <summary>
    /// Starts empty, so items can be attached to a new SubGrupo before it is saved.
    /// </summary>
    public virtual ICollection<Common.Item> Items { get; set; } = new List<Item>();
}
