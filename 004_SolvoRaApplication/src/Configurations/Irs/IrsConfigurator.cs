/*
 * Registers Mapster mappings between the Ir entities and their DTOs on the global adapter
 * configuration. Three pairs turn entities into return DTOs by copying navigation properties into
 * nested members. Four pairs turn incoming DTOs into entities by pairing upper-snake-case source
 * members with entity properties, forcing Ativo to true and creating a RowId when the source has
 * none. Configure must run before these types are adapted, or Mapster falls back to plain name
 * matching.
 */
namespace SolvoRa.Application.Configurations.Irs;

using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Ir;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Domain.Entities._Ir;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;

using Mapster;
using ColunaReturnDto = Dtos.Common.ColunaReturnDto;

/// <summary>
/// <see href="https://github.com/MapsterMapper/Mapster/wiki"/>
/// </summary>
internal static class IrsConfigurator
{

    /// <summary>
    /// Each NewConfig call replaces any earlier setup for its type pair, so calling this again
    /// re-registers the same rules instead of stacking them.
    /// </summary>
    public static void Configure()
    {
        // The nested IrColuna and Usuario members are built from the loaded navigation properties,
        // not from the foreign key values.
        Mapster.TypeAdapterConfig<IrObservacao, IrObservacaoReturnDto>.NewConfig()
            .Map(dest => dest.IrColuna, src => src.CodIrColunaNavigation)
            .Map(dest => dest.Usuario, src => src.CodUsuarioNavigation);

        // Ir, Coluna, Item and Propriedade are filled from the four navigation properties, so
        // those must be loaded for the nested DTOs to carry data.
        Mapster.TypeAdapterConfig<IrColuna, IrColunaReturnDto>.NewConfig()
            .Map(dest => dest.Ir, src => src.CodIrNavigation)
            .Map(dest => dest.Coluna, src => src.CodColunaNavigation)
            .Map(dest => dest.Item, src => src.CodItemNavigation)
            .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation);

        // Projeto, Tecnico, Item, Propriedade and Atividade come from navigations in the same way
        // as the IrColuna mapping above.
        Mapster.TypeAdapterConfig<Ir, IrReturnDto>.NewConfig()
            .Map(dest => dest.Projeto, src => src.CodProjetoNavigation)
            .Map(dest => dest.Tecnico, src => src.CodTecnicoNavigation)
            .Map(dest => dest.Item, src => src.CodItemNavigation)
            .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation)
            .Map(dest => dest.Atividade, src => src.CodAtividadeNavigation);

        // The source code columns go to the entity's Int-suffixed properties, while CodIr maps
        // directly. Ativo is set to true whatever the source holds. RowId keeps a given value; for
        // example, Guid.Empty becomes a new Guid, while any other Guid is copied unchanged.
        Mapster.TypeAdapterConfig<IrDto, Ir>.NewConfig()
            .Map(dest => dest.CodIr, src => src.COD_IR)
            .Map(dest => dest.CodAtividadeInt, src => src.COD_ATIVIDADE)
            .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
            .Map(dest => dest.CodProjetoInt, src => src.COD_PROJETO)
            .Map(dest => dest.CodTecnicoInt, src => src.COD_TECNICO)
            .Map(dest => dest.CodItemInt, src => src.COD_ITEM)
            .Map(dest => dest.FlgAtivo, src => src.FLG_ATIVO)
            .Map(dest => dest.CoVisitaRezolve, src => src.CO_VISITA_REZOLVE)
            .Map(dest => dest.CoStatusAprovacaoRezolve, src => src.CO_STATUS_APROVACAO_REZOLVE)
            .Map(dest => dest.FlgAnaliseConsistencia, src => src.FLG_ANALISE_CONSISTENCIA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId,
                src => Guid.Empty == src.RowId
                    ? Guid.NewGuid()
                    : src.RowId);

        // This uses the same Ativo and RowId rules as IrDto.
        Mapster.TypeAdapterConfig<IrColunaDto, IrColuna>.NewConfig()
            .Map(dest => dest.CodIrColuna, src => src.COD_IR_COLUNA)
            .Map(dest => dest.CodIr, src => src.COD_IR)
            .Map(dest => dest.CodColuna, src => src.COD_COLUNA)
            .Map(dest => dest.CodItem, src => src.COD_ITEM)
            .Map(dest => dest.CodPropriedade, src => src.COD_PROPRIEDADE)
            .Map(dest => dest.NumValor, src => src.NUM_VALOR)
            .Map(dest => dest.DscValor, src => src.DSC_VALOR)
            .Map(dest => dest.DatValor, src => src.DAT_VALOR)
            .Map(dest => dest.CodValor, src => src.COD_VALOR)
            .Map(dest => dest.FlgAnaliseConsistencia, src => src.FLG_ANALISE_CONSISTENCIA)
            .Map(dest => dest.FlgRespostaInconsistencia, src => src.FLG_RESPOSTA_INCONSISTENCIA)
            .Map(dest => dest.FlgExcecaoInconsistencia, src => src.FLG_EXCECAO_INCONSISTENCIA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId,
                src => Guid.Empty == src.RowId
                    ? Guid.NewGuid()
                    : src.RowId)
            ;

        // CodUsuario takes CodUsuarioInclusao, while CodUsuarioInt takes COD_USUARIO; these are
        // two separate sources.
        Mapster.TypeAdapterConfig<IrObservacaoDto, IrObservacao>.NewConfig()
            .Map(dest => dest.CodIrObservacao, src => src.COD_IR_OBSERVACAO)
            .Map(dest => dest.CodIrColunaInt, src => src.COD_IR_COLUNA)
            .Map(dest => dest.DscObservacao, src => src.DSC_OBSERVACAO)
            .Map(dest => dest.DatObservacao, src => src.DAT_OBSERVACAO)
            .Map(dest => dest.CodUsuario, src => src.CodUsuarioInclusao)
            .Map(dest => dest.CodUsuarioInt, src => src.COD_USUARIO)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId,
                src => Guid.Empty == src.RowId
                    ? Guid.NewGuid()
                    : src.RowId)
            ;

        // Only the description and the column code are mapped explicitly; other members fall back
        // to Mapster's name matching.
        Mapster.TypeAdapterConfig<IrObservacaoCreateDto, IrObservacao>.NewConfig()
            .Map(dest => dest.DscObservacao, src => src.DSC_OBSERVACAO)
            .Map(dest => dest.CodIrColuna, src => src.COD_IR_COLUNA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId,
                src => Guid.Empty == src.RowId
                    ? Guid.NewGuid()
                    : src.RowId);
    }
}
