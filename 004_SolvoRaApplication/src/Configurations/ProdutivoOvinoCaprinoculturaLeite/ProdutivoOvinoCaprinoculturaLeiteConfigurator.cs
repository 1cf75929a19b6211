/*
 * Registers the Mapster pairs of the sheep and goat milk module in the global settings that
 * parameterless Adapt calls use, so flexible matching and the explicit maps apply only once
 * Configure has run. Each pair is built with NewConfig, which replaces whatever that pair held
 * before, so a second call gives the same result. Pairs into entities rely on name matching alone.
 * Most pairs out of entities add explicit maps that send the entity's Int member to the plain code
 * and its Guid member to the _GUID code.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;

namespace SolvoRa.Application.Configurations;

/// <summary>
/// Mappings of the sheep and goat milk module. The transfer objects name their members in upper
/// snake case (COD_OV_LEITE_ANIMAL) and the entities in Pascal case (CodOvLeiteAnimal), so each pair
/// matches names flexibly; the int codes of the transfer objects come from the entities' Int twins.
/// </summary>
internal static class ProdutivoOvinoCaprinoculturaLeiteConfigurator
{
    /// <summary>
    /// Holds no state besides the global settings it writes, and the pairs are independent of each
    /// other, so their order here does not matter.
    /// </summary>
    public static void Configure()
    {
        // Create pairs have no explicit maps. Each entity member is filled only from a transfer
        // member whose name matches it flexibly, so COD_PROPRIEDADE fills CodPropriedade, and
        // entity members with no matching name keep their defaults.
        TypeAdapterConfig<CreateOvLeiteLoteProducaoDto, OvLeiteLoteProducao>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        // Without the two maps, flexible matching would pair COD_PROPRIEDADE with the Guid
        // CodPropriedade. The explicit maps instead send CodPropriedadeInt there and put the Guid
        // in COD_PROPRIEDADE_GUID, so an entity with CodPropriedadeInt 42 yields COD_PROPRIEDADE
        // 42.
        TypeAdapterConfig<OvLeiteLoteProducao, OvLeiteLoteProducaoDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible)
            .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedadeInt)
            .Map(dest => dest.COD_PROPRIEDADE_GUID, src => src.CodPropriedade);

        TypeAdapterConfig<CreateOvLeiteAnimalDto, OvLeiteAnimal>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        // The same split applies to all seven references of the animal: each plain code takes the
        // Int twin and each _GUID code takes the Guid, for example CodOvLeiteRacaInt to
        // COD_OV_LEITE_RACA and CodOvLeiteRaca to COD_OV_LEITE_RACA_GUID.
        TypeAdapterConfig<OvLeiteAnimal, OvLeiteAnimalDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible)
            .Map(dest => dest.COD_OV_LEITE_CATEGORIA_ANIMAL, src => src.CodOvLeiteCategoriaAnimalInt)
            .Map(dest => dest.COD_OV_LEITE_ESPECIE, src => src.CodOvLeiteEspecieInt)
            .Map(dest => dest.COD_OV_LEITE_LOTE_PRODUCAO, src => src.CodOvLeiteLoteProducaoInt)
            .Map(dest => dest.COD_OV_LEITE_PARTO, src => src.CodOvLeitePartoInt)
            .Map(dest => dest.COD_OV_LEITE_RACA, src => src.CodOvLeiteRacaInt)
            .Map(dest => dest.COD_OV_LEITE_TIPO_USO, src => src.CodOvLeiteTipoUsoInt)
            .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedadeInt)
            .Map(dest => dest.COD_OV_LEITE_CATEGORIA_ANIMAL_GUID, src => src.CodOvLeiteCategoriaAnimal)
            .Map(dest => dest.COD_OV_LEITE_ESPECIE_GUID, src => src.CodOvLeiteEspecie)
            .Map(dest => dest.COD_OV_LEITE_LOTE_PRODUCAO_GUID, src => src.CodOvLeiteLoteProducao)
            .Map(dest => dest.COD_OV_LEITE_PARTO_GUID, src => src.CodOvLeiteParto)
            .Map(dest => dest.COD_OV_LEITE_RACA_GUID, src => src.CodOvLeiteRaca)
            .Map(dest => dest.COD_OV_LEITE_TIPO_USO_GUID, src => src.CodOvLeiteTipoUso)
            .Map(dest => dest.COD_PROPRIEDADE_GUID, src => src.CodPropriedade);

        TypeAdapterConfig<CreateOvLeiteControleLeiteiroDto, OvLeiteControleLeiteiro>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);

        // Lookup tables get create, update and read pairs, all matched by name alone with no
        // explicit maps.
        TypeAdapterConfig<CreateOvLeiteCategoriaAnimalDto, OvLeiteCategoriaAnimal>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        TypeAdapterConfig<UpdateOvLeiteCategoriaAnimalDto, OvLeiteCategoriaAnimal>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        TypeAdapterConfig<OvLeiteCategoriaAnimal, OvLeiteCategoriaAnimalDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);

        TypeAdapterConfig<CreateOvLeiteEspecieDto, OvLeiteEspecie>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        TypeAdapterConfig<UpdateOvLeiteEspecieDto, OvLeiteEspecie>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        TypeAdapterConfig<OvLeiteEspecie, OvLeiteEspecieDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);

        TypeAdapterConfig<CreateOvLeiteMotivoMovimentacaoDto, OvLeiteMotivoMovimentacao>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        TypeAdapterConfig<UpdateOvLeiteMotivoMovimentacaoDto, OvLeiteMotivoMovimentacao>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        // Only the movement type reference is split into its Int and Guid forms; the other members
        // go by name.
        TypeAdapterConfig<OvLeiteMotivoMovimentacao, OvLeiteMotivoMovimentacaoDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible)
            .Map(dest => dest.COD_OV_LEITE_TIPO_MOVIMENTACAO, src => src.CodOvLeiteTipoMovimentacaoInt)
            .Map(dest => dest.COD_OV_LEITE_TIPO_MOVIMENTACAO_GUID, src => src.CodOvLeiteTipoMovimentacao);

        TypeAdapterConfig<CreateOvLeiteValoresAnimaisDto, OvLeiteValoresAnimais>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        TypeAdapterConfig<OvLeiteValoresAnimais, OvLeiteValoresAnimaisDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible)
            .Map(dest => dest.COD_OV_LEITE_CATEGORIA_ANIMAL, src => src.CodOvLeiteCategoriaAnimalInt)
            .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedadeInt)
            .Map(dest => dest.COD_OV_LEITE_CATEGORIA_ANIMAL_GUID, src => src.CodOvLeiteCategoriaAnimal)
            .Map(dest => dest.COD_PROPRIEDADE_GUID, src => src.CodPropriedade);

        TypeAdapterConfig<CreateOvLeiteSemenDto, OvLeiteSemen>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        // Here ANIMAL receives the navigation object itself rather than a code, and Mapster adapts
        // it to ANIMAL's type; a null navigation leaves ANIMAL null. No _GUID member is filled
        // explicitly in this pair.
        TypeAdapterConfig<OvLeiteSemen, OvLeiteSemenDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible)
            .Map(dest => dest.COD_OV_LEITE_ANIMAL, src => src.CodOvLeiteAnimalInt)
            .Map(dest => dest.ANIMAL, src => src.CodOvLeiteAnimalNavigation);

        TypeAdapterConfig<CreateOvLeiteAnaliseLeitePostDto, OvLeiteAnaliseLeite>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        TypeAdapterConfig<OvLeiteAnaliseLeite, OvLeiteAnaliseLeiteDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible)
            .Map(dest => dest.COD_OV_LEITE_ANIMAL, src => src.CodOvLeiteAnimalInt)
            .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedadeInt)
            .Map(dest => dest.COD_OV_LEITE_ANIMAL_GUID, src => src.CodOvLeiteAnimal)
            .Map(dest => dest.COD_PROPRIEDADE_GUID, src => src.CodPropriedade);

        // The three animal references and the situation reference are each split into Int and Guid
        // forms, for example CodFemeaInt to COD_FEMEA and CodFemea to COD_FEMEA_GUID.
        TypeAdapterConfig<OvLeiteCobertura, OvLeiteCoberturaDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible)
            .Map(dest => dest.COD_MACHO, src => src.CodMachoInt)
            .Map(dest => dest.COD_FEMEA, src => src.CodFemeaInt)
            .Map(dest => dest.COD_FEMEA_DOADORA, src => src.CodFemeaDoadoraInt)
            .Map(dest => dest.COD_OV_LEITE_SITUACAO_COBERTURA, src => src.CodOvLeiteSituacaoCoberturaInt)
            .Map(dest => dest.COD_MACHO_GUID, src => src.CodMacho)
            .Map(dest => dest.COD_FEMEA_GUID, src => src.CodFemea)
            .Map(dest => dest.COD_FEMEA_DOADORA_GUID, src => src.CodFemeaDoadora)
            .Map(dest => dest.COD_OV_LEITE_SITUACAO_COBERTURA_GUID, src => src.CodOvLeiteSituacaoCobertura);

        // COD_OV_LEITE_PARTO takes the row's own RowId, so the returned code identifies this parto
        // itself rather than a reference it holds.
        TypeAdapterConfig<OvLeiteParto, OvLeitePartoReturnDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible)
            .Map(dest => dest.COD_OV_LEITE_PARTO, src => src.RowId);

        // These read pairs add nothing beyond flexible name matching.
        TypeAdapterConfig<OvLeiteSituacaoCobertura, OvLeiteSituacaoCoberturaDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        TypeAdapterConfig<OvLeiteEventoSanitario, OvLeiteEventoSanitarioReturnDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        TypeAdapterConfig<OvLeiteMotivoAborto, OvLeiteMotivoAbortoDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        TypeAdapterConfig<OvLeitePesagem, OvLeitePesagemReturnDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        // Breeds get create and update pairs by name. The read pair splits the species reference,
        // sending the Int twin to COD_OV_LEITE_ESPECIE and the Guid to COD_OV_LEITE_ESPECIE_GUID.
        TypeAdapterConfig<CreateOvLeiteRacaDto, OvLeiteRaca>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        TypeAdapterConfig<UpdateOvLeiteRacaDto, OvLeiteRaca>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible);
        TypeAdapterConfig<OvLeiteRaca, OvLeiteRacaDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible)
            .Map(dest => dest.COD_OV_LEITE_ESPECIE, src => src.CodOvLeiteEspecieInt)
            .Map(dest => dest.COD_OV_LEITE_ESPECIE_GUID, src => src.CodOvLeiteEspecie);
        TypeAdapterConfig<OvLeiteTipoEventoSanitario, OvLeiteTipoEventoSanitarioDto>.NewConfig().NameMatchingStrategy(NameMatchingStrategy.Flexible)
            .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedadeInt)
            .Map(dest => dest.COD_PROPRIEDADE_GUID, src => src.CodPropriedade);
    }
}
