using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;

namespace SolvoRa.Application.Configurations.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Registers Mapster's global mappings between the sheep/goat milk entities and the transfer
/// objects the OvLeite services adapt, as the other modules' configurators do. The transfer objects
/// carry the upper-case column names, so each member is listed; the integer keys go to the Int
/// suffixed members and the _GUID members to the Guid keys.
/// </summary>
internal static class ProdutivoOvinoCaprinoculturaLeiteConfigurator
{
    public static void Configure()
    {
        TypeAdapterConfig<CreateOvLeiteAnimalDto, OvLeiteAnimal>
            .NewConfig()
            .Map(dest => dest.CodOvLeiteCategoriaAnimal, src => src.COD_OV_LEITE_CATEGORIA_ANIMAL)
            .Map(dest => dest.CodOvLeiteEspecie, src => src.COD_OV_LEITE_ESPECIE)
            .Map(dest => dest.CodOvLeiteParto, src => src.COD_OV_LEITE_PARTO)
            .Map(dest => dest.CodOvLeiteRaca, src => src.COD_OV_LEITE_RACA)
            .Map(dest => dest.CodOvLeiteTipoUso, src => src.COD_OV_LEITE_TIPO_USO)
            .Map(dest => dest.CodPropriedade, src => src.COD_PROPRIEDADE)
            .Map(dest => dest.DatNascimento, src => src.DAT_NASCIMENTO)
            .Map(dest => dest.FlgSexo, src => src.FLG_SEXO)
            .Map(dest => dest.NmAnimal, src => src.NM_ANIMAL)
            .Map(dest => dest.DscIdentificacao, src => src.DSC_IDENTIFICACAO)
            .Map(dest => dest.VlrPesoNascimento, src => src.VLR_PESO_NASCIMENTO)
            .Map(dest => dest.DatAquisicao, src => src.DAT_AQUISICAO)
            .Map(dest => dest.NuVidaUtil, src => src.NU_VIDA_UTIL)
            .Map(dest => dest.VlrAnimal, src => src.VLR_ANIMAL);

        TypeAdapterConfig<CreateOvLeiteSemenDto, OvLeiteSemen>
            .NewConfig()
            .Map(dest => dest.FlgSexado, src => src.FLG_SEXADO)
            .Map(dest => dest.CodOvLeiteAnimal, src => src.COD_OV_LEITE_ANIMAL);

        TypeAdapterConfig<CreateOvLeiteLoteProducaoDto, OvLeiteLoteProducao>
            .NewConfig()
            .Map(dest => dest.NmLoteProducao, src => src.NM_LOTE_PRODUCAO)
            .Map(dest => dest.DatRecomendacao, src => src.DAT_RECOMENDACAO)
            .Map(dest => dest.CodOvLeiteLoteProducao, src => src.COD_LOTE_PRODUCAO)
            .Map(dest => dest.DscRecomendacao, src => src.DSC_RECOMENDACAO)
            .Map(dest => dest.CodPropriedade, src => src.COD_PROPRIEDADE);

        TypeAdapterConfig<CreateOvLeiteAnaliseLeitePostDto, OvLeiteAnaliseLeite>
            .NewConfig()
            .Map(dest => dest.CodOvLeiteAnimal, src => src.COD_OV_LEITE_ANIMAL)
            .Map(dest => dest.DatAmostra, src => src.DAT_AMOSTRA)
            .Map(dest => dest.VlrCcs, src => src.VLR_CCS)
            .Map(dest => dest.VlrCbt, src => src.VLR_CBT)
            .Map(dest => dest.VlrGordura, src => src.VLR_GORDURA)
            .Map(dest => dest.VlrProteina, src => src.VLR_PROTEINA);

        TypeAdapterConfig<OvLeiteAnimal, OvLeiteAnimalDto>
            .NewConfig()
            .Map(dest => dest.COD_OV_LEITE_ANIMAL, src => src.CodOvLeiteAnimal)
            .Map(dest => dest.DAT_AQUISICAO, src => src.DatAquisicao)
            .Map(dest => dest.DAT_MORTE, src => src.DatMorte)
            .Map(dest => dest.DAT_NASCIMENTO, src => src.DatNascimento)
            .Map(dest => dest.DAT_ULTIMO_PARTO, src => src.DatUltimoParto)
            .Map(dest => dest.DAT_VENDA, src => src.DatVenda)
            .Map(dest => dest.VLR_ANIMAL, src => src.VlrAnimal)
            .Map(dest => dest.VLR_PESO_NASCIMENTO, src => src.VlrPesoNascimento)
            .Map(dest => dest.COD_OV_LEITE_SITUACAO_COBERTURA, src => src.CodOvLeiteSituacaoCobertura)
            .Map(dest => dest.COD_OV_LEITE_CATEGORIA_ANIMAL, src => src.CodOvLeiteCategoriaAnimalInt)
            .Map(dest => dest.COD_OV_LEITE_CATEGORIA_ANIMAL_GUID, src => src.CodOvLeiteCategoriaAnimal)
            .Map(dest => dest.COD_OV_LEITE_ESPECIE, src => src.CodOvLeiteEspecieInt)
            .Map(dest => dest.COD_OV_LEITE_ESPECIE_GUID, src => src.CodOvLeiteEspecie)
            .Map(dest => dest.COD_OV_LEITE_LOTE_PRODUCAO, src => src.CodOvLeiteLoteProducaoInt)
            .Map(dest => dest.COD_OV_LEITE_LOTE_PRODUCAO_GUID, src => src.CodOvLeiteLoteProducao)
            .Map(dest => dest.COD_OV_LEITE_PARTO, src => src.CodOvLeitePartoInt)
            .Map(dest => dest.COD_OV_LEITE_PARTO_GUID, src => src.CodOvLeiteParto)
            .Map(dest => dest.COD_OV_LEITE_RACA, src => src.CodOvLeiteRacaInt)
            .Map(dest => dest.COD_OV_LEITE_RACA_GUID, src => src.CodOvLeiteRaca)
            .Map(dest => dest.COD_OV_LEITE_TIPO_USO, src => src.CodOvLeiteTipoUsoInt)
            .Map(dest => dest.COD_OV_LEITE_TIPO_USO_GUID, src => src.CodOvLeiteTipoUso)
            .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedadeInt)
            .Map(dest => dest.COD_PROPRIEDADE_GUID, src => src.CodPropriedade)
            .Map(dest => dest.NU_VIDA_UTIL, src => src.NuVidaUtil)
            .Map(dest => dest.DSC_IDENTIFICACAO, src => src.DscIdentificacao)
            .Map(dest => dest.FLG_SEXO, src => src.FlgSexo)
            .Map(dest => dest.FLG_ANIMAL_VALOR_GENETICO, src => src.FlgAnimalValorGenetico)
            .Map(dest => dest.FLG_NATIMORTO, src => src.FlgNatimorto)
            .Map(dest => dest.FLG_ANIMAL_VENDIDO, src => src.FlgAnimalVendido)
            .Map(dest => dest.FLG_ANIMAL_MORTO, src => src.FlgAnimalMorto)
            .Map(dest => dest.FLG_ANIMAL_ABATE, src => src.FlgAnimalAbate)
            .Map(dest => dest.NM_ANIMAL, src => src.NmAnimal);

        TypeAdapterConfig<OvLeiteSemen, OvLeiteSemenDto>
            .NewConfig()
            .Map(dest => dest.COD_OV_LEITE_SEMEN, src => src.CodOvLeiteSemen)
            .Map(dest => dest.COD_OV_LEITE_ANIMAL, src => src.CodOvLeiteAnimalInt)
            .Map(dest => dest.FLG_SEXADO, src => src.FlgSexado);

        TypeAdapterConfig<OvLeiteLoteProducao, OvLeiteLoteProducaoDto>
            .NewConfig()
            .Map(dest => dest.COD_LOTE_PRODUCAO, src => src.CodOvLeiteLoteProducao)
            .Map(dest => dest.NM_LOTE_PRODUCAO, src => src.NmLoteProducao)
            .Map(dest => dest.DAT_RECOMENDACAO, src => src.DatRecomendacao)
            .Map(dest => dest.DSC_RECOMENDACAO, src => src.DscRecomendacao)
            .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedadeInt)
            .Map(dest => dest.COD_PROPRIEDADE_GUID, src => src.CodPropriedade);

        TypeAdapterConfig<OvLeiteAnaliseLeite, OvLeiteAnaliseLeiteDto>
            .NewConfig()
            .Map(dest => dest.COD_OV_LEITE_ANALISE_LEITE, src => src.CodOvLeiteAnaliseLeite)
            .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedadeInt)
            .Map(dest => dest.COD_PROPRIEDADE_GUID, src => src.CodPropriedade)
            .Map(dest => dest.DAT_AMOSTRA, src => src.DatAmostra)
            .Map(dest => dest.COD_OV_LEITE_ANIMAL, src => src.CodOvLeiteAnimalInt)
            .Map(dest => dest.COD_OV_LEITE_ANIMAL_GUID, src => src.CodOvLeiteAnimal)
            .Map(dest => dest.VLR_CCS, src => src.VlrCcs)
            .Map(dest => dest.VLR_CBT, src => src.VlrCbt)
            .Map(dest => dest.VLR_GORDURA, src => src.VlrGordura)
            .Map(dest => dest.VLR_PROTEINA, src => src.VlrProteina);

        TypeAdapterConfig<OvLeiteCobertura, OvLeiteCoberturaDto>
            .NewConfig()
            .Map(dest => dest.COD_OV_LEITE_COBERTURA, src => src.CodOvLeiteCobertura)
            .Map(dest => dest.COD_MACHO, src => src.CodMachoInt)
            .Map(dest => dest.COD_MACHO_GUID, src => src.CodMacho)
            .Map(dest => dest.COD_FEMEA, src => src.CodFemeaInt)
            .Map(dest => dest.COD_FEMEA_GUID, src => src.CodFemea)
            .Map(dest => dest.COD_FEMEA_DOADORA, src => src.CodFemeaDoadoraInt)
            .Map(dest => dest.COD_FEMEA_DOADORA_GUID, src => src.CodFemeaDoadora)
            .Map(dest => dest.DAT_COBERTURA, src => src.DatCobertura)
            .Map(dest => dest.FLG_INSEMINACAO_ARTIFICIAL, src => src.FlgInseminacaoArtificial)
            .Map(dest => dest.COD_OV_LEITE_SITUACAO_COBERTURA, src => src.CodOvLeiteSituacaoCoberturaInt)
            .Map(dest => dest.COD_OV_LEITE_SITUACAO_COBERTURA_GUID, src => src.CodOvLeiteSituacaoCobertura)
            .Map(dest => dest.DAT_DIAGNOSTICO_COBERTURA, src => src.DatDiagnosticoCobertura);

        TypeAdapterConfig<OvLeiteEventoSanitario, OvLeiteEventoSanitarioReturnDto>
            .NewConfig()
            .Map(dest => dest.COD_OV_LEITE_EVENTO_SANITARIO, src => src.CodOvLeiteEventoSanitario);

        TypeAdapterConfig<OvLeiteMotivoAborto, OvLeiteMotivoAbortoDto>
            .NewConfig()
            .Map(dest => dest.DSC_MOTIVO, src => src.DscMotivo);

        TypeAdapterConfig<OvLeiteMotivoMovimentacao, OvLeiteMotivoMovimentacaoDto>
            .NewConfig()
            .Map(dest => dest.COD_OV_LEITE_MOTIVO_MOVIMENTACAO, src => src.CodOvLeiteMotivoMovimentacao)
            .Map(dest => dest.DSC_MOTIVO, src => src.DscMotivo)
            .Map(dest => dest.COD_OV_LEITE_TIPO_MOVIMENTACAO, src => src.CodOvLeiteTipoMovimentacaoInt)
            .Map(dest => dest.COD_OV_LEITE_TIPO_MOVIMENTACAO_GUID, src => src.CodOvLeiteTipoMovimentacao);

        TypeAdapterConfig<OvLeiteEspecie, OvLeiteEspecieDto>
            .NewConfig()
            .Map(dest => dest.COD_OV_LEITE_ESPECIE, src => src.CodOvLeiteEspecie)
            .Map(dest => dest.DSC_ESPECIE, src => src.DscEspecie);

        TypeAdapterConfig<OvLeiteSituacaoCobertura, OvLeiteSituacaoCoberturaDto>
            .NewConfig()
            .Map(dest => dest.COD_OV_LEITE_SITUACAO_COBERTURA, src => src.CodOvLeiteSituacaoCobertura)
            .Map(dest => dest.DSC_NOME, src => src.DscNome);

        TypeAdapterConfig<OvLeiteTipoEventoSanitario, OvLeiteTipoEventoSanitarioDto>
            .NewConfig()
            .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedadeInt)
            .Map(dest => dest.COD_PROPRIEDADE_GUID, src => src.CodPropriedade)
            .Map(dest => dest.COD_OV_LEITE_TIPO_EVENTO_SANITARIO, src => src.CodOvLeiteTipoEventoSanitario)
            .Map(dest => dest.DSC_TIPO_EVENTO_SANITARIO, src => src.DscTipoEventoSanitario);

        TypeAdapterConfig<OvLeiteRaca, OvLeiteRacaDto>
            .NewConfig()
            .Map(dest => dest.COD_OV_LEITE_RACA, src => src.CodOvLeiteRaca)
            .Map(dest => dest.COD_OV_LEITE_ESPECIE, src => src.CodOvLeiteEspecieInt)
            .Map(dest => dest.COD_OV_LEITE_ESPECIE_GUID, src => src.CodOvLeiteEspecie)
            .Map(dest => dest.DSC_RACA, src => src.DscRaca);

        TypeAdapterConfig<OvLeiteCategoriaAnimal, OvLeiteCategoriaAnimalDto>
            .NewConfig()
            .Map(dest => dest.COD_OV_LEITE_CATEGORIA_ANIMAL, src => src.CodOvLeiteCategoriaAnimal)
            .Map(dest => dest.DSC_NOME, src => src.DscNome)
            .Map(dest => dest.FLG_SEXO, src => src.FlgSexo);

        TypeAdapterConfig<OvLeiteValoresAnimais, OvLeiteValoresAnimaisDto>
            .NewConfig()
            .Map(dest => dest.COD_OV_LEITE_VALORES_ANIMAIS, src => src.CodOvLeiteValoresAnimais)
            .Map(dest => dest.COD_OV_LEITE_CATEGORIA_ANIMAL, src => src.CodOvLeiteCategoriaAnimalInt)
            .Map(dest => dest.COD_OV_LEITE_CATEGORIA_ANIMAL_GUID, src => src.CodOvLeiteCategoriaAnimal)
            .Map(dest => dest.VLR_UNITARIO, src => src.VlrUnitario)
            .Map(dest => dest.NU_VIDA_UTIL, src => src.NuVidaUtil)
            .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedadeInt)
            .Map(dest => dest.COD_PROPRIEDADE_GUID, src => src.CodPropriedade);
    }
}
