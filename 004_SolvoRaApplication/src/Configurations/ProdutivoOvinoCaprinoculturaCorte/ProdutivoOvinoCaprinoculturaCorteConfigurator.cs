/*
 * Registers Mapster rules in the global adapter configuration for converting between the OvCorte
 * domain entities and their DTOs, all from one static Configure call. Most pairs run DTO to
 * entity: upper-case snake_case DTO fields are fed into PascalCase entity members, Ativo is forced
 * to true and an empty RowId is replaced by a new Guid. The entity to DTO pairs either rely on
 * Mapster's name matching through an empty NewConfig or spell out the members whose names differ.
 * The only shared state is Mapster's global settings, so Configure has to run before any Adapt
 * call between these types.
 */
using SolvoRa.Application.Dtos.AnimalServicoOvinoCorte;
using SolvoRa.Application.Dtos.CoberturaOvinoCorte;
using SolvoRa.Application.Dtos.EstacaoMontaOvinoCorte;
using SolvoRa.Application.Dtos.LoteOvinoCorte;
using SolvoRa.Application.Dtos.ManejoOvinoCorte;
using SolvoRa.Application.Dtos.OvCorteTransferencia;
using SolvoRa.Application.Dtos.PesagemOvinoCorte;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Application.Dtos.TipoCoberturaOvinoCorte;
using SolvoRa.Application.Dtos.TipoManejoOvinoCorte;
using SolvoRa.Application.Dtos.ValorAnimaisOvinoCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Mapster;
using System;

namespace SolvoRa.Application.Configurations.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Stateless holder for the single registration method. Nothing here is instantiated or cached;
/// every rule lives in Mapster's global configuration once Configure has run.
/// </summary>
internal static class ProdutivoOvinoCaprinoculturaCorteConfigurator
{
    /// <summary>
    /// Each TypeAdapterConfig&lt;TSource, TDest&gt;.NewConfig() call discards any earlier rules for
    /// that exact source and destination pair and starts fresh, so calling Configure twice gives
    /// the same result as calling it once. Members without an explicit Map are still filled by
    /// Mapster's default name matching, which explains why many Domain to Dto pairs have no Map
    /// calls at all. The RowId rule repeated below works like this: a DTO whose RowId is
    /// 00000000-0000-0000-0000-000000000000 gets a freshly generated Guid, and any other value is
    /// copied unchanged.
    /// </summary>
    public static void Configure()
    {
        // AnimalCategoria
        TypeAdapterConfig<OvCorteAnimalCategoriaDto, OvCorteAnimalCategoria>
            .NewConfig()
            .Map(dest => dest.CodOvCorteAnimalCategoria, src => src.COD_CORTE_ANIMAL_CATEGORIA)
            .Map(dest => dest.NmCategoria, src => src.NM_CATEGORIA)
            .Map(dest => dest.FlgSexo, src => src.FLG_SEXO)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        // Unlike the OvCorteAnimalCategoriaDto mapping above, this create mapping sets only the
        // name and sex flag explicitly. It does not force Ativo to true or replace an empty RowId,
        // so those members, and the category code, depend only on Mapster's default name matching.
        // The fully qualified DTO name is needed because the AnimalCategoriaOvinoCorte namespace
        // is not imported at the top.
        TypeAdapterConfig<Dtos.AnimalCategoriaOvinoCorte.CreateAnimalCategoriaOvinoCorteDto, OvCorteAnimalCategoria>
            .NewConfig()
            .Map(dest => dest.NmCategoria, src => src.NM_CATEGORIA)
            .Map(dest => dest.FlgSexo, src => src.FLG_SEXO);

        // Manejo
        // Map Domain -> Dto
        TypeAdapterConfig<OvCorteTipoManejo, Dtos.TipoManejoOvinoCorte.TipoManejoOvinoCorteDto>
            .NewConfig();

        // The parent type code, COD_TIPO_PAI, goes into CodOvCorteTipoManejoPaiInt, while the
        // type's own code goes into the non-Int member CodOvCorteTipoManejo. Renaming either
        // entity member requires changing the matching lambda here, because the differing names
        // mean name matching cannot fill them.
        TypeAdapterConfig<OvCorteTipoManejoDto, OvCorteTipoManejo>
            .NewConfig()
            .Map(dest => dest.CodOvCorteTipoManejo, src => src.COD_CORTE_TIPO_MANEJO)
            .Map(dest => dest.CodOvCorteTipoManejoPaiInt, src => src.COD_TIPO_PAI)
            .Map(dest => dest.NmTpManejo, src => src.NM_TP_MANEJO)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // TipoCobertura
        // Map Domain -> Dto
        TypeAdapterConfig<OvCorteTipoCobertura, TipoCoberturaOvinoCorteDto>
            .NewConfig();

        // Map Dto -> Domain
        TypeAdapterConfig<OvCorteTipoCoberturaDto, OvCorteTipoCobertura>
            .NewConfig()
            .Map(dest => dest.CodOvCorteTipoCobertura, src => src.COD_TIPO_COBERTURA)
            .Map(dest => dest.NmOvCorteTipoCobertura, src => src.NM_TIPO_COBERTURA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        // Fases
        TypeAdapterConfig<OvCorteFaseDto, OvCorteFase>
            .NewConfig()
            .Map(dest => dest.CodOvCorteFase, src => src.COD_CORTE_FASE)
            .Map(dest => dest.NmFase, src => src.NM_FASE)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Tipo Movimento
        TypeAdapterConfig<OvCorteTipoMovimentoDto, OvCorteTipoMovimento>
            .NewConfig()
            .Map(dest => dest.CodOvCorteTipoMovimento, src => src.COD_TIPO_MOVIMENTO)
            .Map(dest => dest.Tipo, src => src.TIPO)
            .Map(dest => dest.NmTipoMovimento, src => src.NM_TIPO_MOVIMENTO)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // AnimalServico
        TypeAdapterConfig<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteAnimalServico, AnimalServicoOvinoCorteDto>
            .NewConfig();
        // Map Dto -> Domain
        TypeAdapterConfig<CreateAnimalServicoOvinoCorteDto, OvCorteAnimalServico>
            .NewConfig()
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        // This is the full DTO mapping, as opposed to CreateAnimalServicoOvinoCorteDto just above,
        // which only forces Ativo and RowId and leaves everything else to name matching. The
        // property and species codes land in the Int-suffixed members. The three status flags
        // (dead, slaughtered, sold) are copied as they arrive, with no cross-checking between
        // them. Example: a DTO with RowId empty and FLG_ANIMAL_VENDIDO set produces an entity with
        // a new RowId, Ativo true and FlgAnimalVendido set.
        TypeAdapterConfig<OvCorteAnimalServicoDto, OvCorteAnimalServico>
            .NewConfig()
            .Map(dest => dest.CodOvCorteAnimalServico, src => src.COD_CORTE_ANIMAL_SERVICO)
            .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
            .Map(dest => dest.CodEspecieInt, src => src.COD_ESPECIE)
            .Map(dest => dest.NmAnimal, src => src.NM_ANIMAL)
            .Map(dest => dest.FlgSexo, src => src.FLG_SEXO)
            .Map(dest => dest.DatEntrada, src => src.DAT_ENTRADA)
            .Map(dest => dest.DatSaida, src => src.DAT_SAIDA)
            .Map(dest => dest.VidaUtil, src => src.VIDA_UTIL)
            .Map(dest => dest.Valor, src => src.VALOR)
            .Map(dest => dest.FlgAnimalMorto, src => src.FLG_ANIMAL_MORTO)
            .Map(dest => dest.FlgAnimalAbate, src => src.FLG_ANIMAL_ABATE)
            .Map(dest => dest.FlgAnimalVendido, src => src.FLG_ANIMAL_VENDIDO)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Lote
        TypeAdapterConfig<OvCorteLote, LoteOvinoCorteDto>
            .NewConfig()
            .Map(dest => dest.FLG_SEXO, src => src.FLG_SEXO)
            .Map(dest => dest.CodOvCorteLote, src => src.CodOvCorteLote)
            .Map(dest => dest.CodPropriedade, src => src.CodPropriedade)
            .Map(dest => dest.CodOvCorteAnimalCategoria, src => src.CodOvCorteAnimalCategoria)
            .Map(dest => dest.NmLote, src => src.NmLote)
            .Map(dest => dest.DatAtivacao, src => src.DatAtivacao)
            .Map(dest => dest.DatDesativacao, src => src.DatDesativacao)
            .Map(dest => dest.NuAnimais, src => src.NuAnimais)
            .Map(dest => dest.FlgDesativado, src => src.FlgDesativado)
            .Map(dest => dest.FlgMigracaoDados, src => src.FlgMigracaoDados);

        // In this direction the property and category codes are written to CodPropriedadeInt and
        // CodOvCorteAnimalCategoriaInt. The Lote to LoteOvinoCorteDto mapping above reads
        // CodPropriedade and CodOvCorteAnimalCategoria instead, so the two directions do not go
        // through the same entity members. FLG_MIGRACAO_DADOS and FLG_DESATIVADO are copied as
        // given, but Ativo is still forced to true regardless of FlgDesativado.
        TypeAdapterConfig<OvCorteLoteDto, OvCorteLote>
            .NewConfig()
            .Map(dest => dest.CodOvCorteLote, src => src.COD_CORTE_LOTE)
            .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
            .Map(dest => dest.CodOvCorteAnimalCategoriaInt, src => src.COD_CORTE_ANIMAL_CATEGORIA)
            .Map(dest => dest.NmLote, src => src.NM_LOTE)
            .Map(dest => dest.FlgMigracaoDados, src => src.FLG_MIGRACAO_DADOS)
            .Map(dest => dest.DatAtivacao, src => src.DAT_ATIVACAO)
            .Map(dest => dest.DatDesativacao, src => src.DAT_DESATIVACAO)
            .Map(dest => dest.NuAnimais, src => src.NU_ANIMAIS)
            .Map(dest => dest.FlgDesativado, src => src.FLG_DESATIVADO)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // OvCorteAnimalMovimentacao
        TypeAdapterConfig<OvCorteAnimalMovimentacaoDto, OvCorteAnimalMovimentacao>
            .NewConfig()
            .Map(dest => dest.DatReferencia, src => src.DAT_REFERENCIA)
            .Map(dest => dest.NuIdadeMedia, src => src.NU_IDADE_MEDIA)
            .Map(dest => dest.NuPesoMedio, src => src.NU_PESO_MEDIO)
            .Map(dest => dest.CodTransferencia, src => src.COD_TRANSFERENCIA)
            .Map(dest => dest.CodOvCorteLoteInt, src => src.COD_CORTE_LOTE)
            .Map(dest => dest.CodOvCorteAnimalMovimentacao, src => src.COD_CORTE_ANIMAL_MOVIMENTACAO)
            .Map(dest => dest.CodOvCorteFaseInt, src => src.COD_CORTE_FASE)
            .Map(dest => dest.NuQtdAnimaisAtual, src => src.NU_QTD_ANIMAIS_ATUAL)
            .Map(dest => dest.NuQtdAquisicao, src => src.NU_QTD_AQUISICAO)
            .Map(dest => dest.NuQtdConsumoDoacao, src => src.NU_QTD_CONSUMO_DOACAO)
            .Map(dest => dest.NuQtdInicial, src => src.NU_QTD_INICIAL)
            .Map(dest => dest.NuQtdMorte, src => src.NU_QTD_MORTE)
            .Map(dest => dest.NuQtdNascimento, src => src.NU_QTD_NASCIMENTO)
            .Map(dest => dest.NuQtdTransferencia, src => src.NU_QTD_TRANSFERENCIA)
            .Map(dest => dest.NuQtdVenda, src => src.NU_QTD_VENDA)
            .Map(dest => dest.Operacao, src => src.OPERACAO)
            .Map(dest => dest.FlgMigracaoDados, src => src.FLG_MIGRACAO_DADOS)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        // EstacaoMonta
        // Map Domain -> Dto
        TypeAdapterConfig<OvCorteEstacaoMonta, EstacaoMontaOvinoCorteDto>
            .NewConfig();

        // Map Dto -> Domain
        TypeAdapterConfig<CreateEstacaoMontaOvinoCorteDto, OvCorteEstacaoMonta>
            .NewConfig()
            .Map(dest => dest.DatInicio, src => src.DAT_INICIO)
            .Map(dest => dest.DatTermino, src => src.DAT_TERMINO)
            .Map(dest => dest.NmEstacaoMonta, src => src.NM_ESTACAO_MONTA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // This full DTO mapping carries the station's own code and the property code into
        // CodPropriedadeInt. The CreateEstacaoMontaOvinoCorteDto mapping above sets neither, so a
        // created entity gets those two values only if Mapster finds matching names. Both mappings
        // force Ativo true and apply the same empty-RowId replacement.
        TypeAdapterConfig<OvCorteEstacaoMontaDto, OvCorteEstacaoMonta>
            .NewConfig()
            .Map(dest => dest.CodOvCorteEstacaoMonta, src => src.COD_CORTE_ESTACAO_MONTA)
            .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
            .Map(dest => dest.DatInicio, src => src.DAT_INICIO)
            .Map(dest => dest.DatTermino, src => src.DAT_TERMINO)
            .Map(dest => dest.NmEstacaoMonta, src => src.NM_ESTACAO_MONTA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        // OvCorteCobertura
        TypeAdapterConfig<OvCorteCobertura, CoberturaOvinoCorteDto>
            .NewConfig();

        // The lot and station codes target CodCorteLoteInt and CodCorteEstacaoMontaInt, which lack
        // the Ov prefix used by the other entities' members, such as CodOvCorteLoteInt. A search
        // by the usual naming pattern will miss them. The count fields, insemination flags and the
        // start, end and diagnosis dates are copied directly, with no check that NuQtdVacasPrenhe
        // stays within NuQtdVacasCobertas.
        TypeAdapterConfig<OvCorteCoberturaDto, OvCorteCobertura>
            .NewConfig()
            .Map(dest => dest.CodOvCorteCobertura, src => src.COD_CORTE_COBERTURA)
            .Map(dest => dest.CodCorteLoteInt, src => src.COD_CORTE_LOTE)
            .Map(dest => dest.CodCorteEstacaoMontaInt, src => src.COD_CORTE_ESTACAO_MONTA)
            .Map(dest => dest.NuQtdVacasCobertas, src => src.NU_QTD_VACAS_COBERTAS)
            .Map(dest => dest.NuQtdReprodutores, src => src.NU_QTD_REPRODUTORES)
            .Map(dest => dest.NuQtdVacasPrenhe, src => src.NU_QTD_VACAS_PRENHE)
            .Map(dest => dest.FlgIa, src => src.FLG_IA)
            .Map(dest => dest.FlgIatf, src => src.FLG_IATF)
            .Map(dest => dest.DatInicio, src => src.DAT_INICIO)
            .Map(dest => dest.DatFim, src => src.DAT_FIM)
            .Map(dest => dest.DatDiagnostico, src => src.DAT_DIAGNOSTICO)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        // OvCorteDesmame
        TypeAdapterConfig<OvCorteDesmameDto, OvCorteDesmame>
            .NewConfig()
            .Map(dest => dest.CodOvCorteDesmame, src => src.COD_CORTE_DESMAME)
            .Map(dest => dest.CodCorteLoteInt, src => src.COD_CORTE_LOTE)
            .Map(dest => dest.DatReferencia, src => src.DAT_REFERENCIA)
            .Map(dest => dest.NuQtdDesmame, src => src.NU_QTD_DESMAME)
            .Map(dest => dest.NuPesoMedio, src => src.NU_PESO_MEDIO)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        // OvCorteManejo
        TypeAdapterConfig<OvCorteManejo, ManejoOvinoCorteDto>
            .NewConfig();

        // The full DTO writes the lot and management-type codes into the Int members
        // CodOvCorteLoteInt and CodOvCorteTipoManejoInt. The create mapping that follows writes
        // the same DTO fields into the non-Int members, so code that reads one pair of members
        // will not see values set through the other mapping.
        TypeAdapterConfig<OvCorteManejoDto, OvCorteManejo>
            .NewConfig()
            .Map(dest => dest.CodOvCorteManejo, src => src.COD_CORTE_MANEJO)
            .Map(dest => dest.CodOvCorteLoteInt, src => src.COD_CORTE_LOTE)
            .Map(dest => dest.CodOvCorteTipoManejoInt, src => src.COD_CORTE_TIPO_MANEJO)
            .Map(dest => dest.DatManejo, src => src.DAT_MANEJO)
            .Map(dest => dest.NuQtdRealizada, src => src.NU_QTD_REALIZADA)
            .Map(dest => dest.Observacao, src => src.OBSERVACAO)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        // Unlike the create mappings for AnimalServico, EstacaoMonta and Transferencia, this one
        // forces neither Ativo nor RowId. An entity built from CreateManejoOvinoCorteDto therefore
        // keeps whatever those members receive from name matching or their defaults, and an empty
        // RowId is not replaced here.
        TypeAdapterConfig<CreateManejoOvinoCorteDto, OvCorteManejo>
            .NewConfig()
            .Map(dest => dest.CodOvCorteLote, src => src.COD_CORTE_LOTE)
            .Map(dest => dest.CodOvCorteTipoManejo, src => src.COD_CORTE_TIPO_MANEJO)
            .Map(dest => dest.DatManejo, src => src.DAT_MANEJO)
            .Map(dest => dest.NuQtdRealizada, src => src.NU_QTD_REALIZADA)
            .Map(dest => dest.Observacao, src => src.OBSERVACAO);
        // Pesagem
        TypeAdapterConfig<OvCortePesagem, PesagemOvinoCorteDto>
            .NewConfig()
            .Map(dest => dest.DAT_PESAGEM, src => src.DatPesagem)
            .Map(dest => dest.CodOvCorteLote, src => src.CodOvCorteLote)
            .Map(dest => dest.NU_PESO_ATUAL, src => src.NuPesoAtual)
            .Map(dest => dest.ECC, src => src.Ecc);

        // The body condition field ECC maps to Ecc, and the OvCortePesagem to PesagemOvinoCorteDto
        // mapping above maps it back the same way. Only the lot code uses the Int member,
        // CodOvCorteLoteInt; the reverse direction reads CodOvCorteLote. Weight and date are
        // copied unchanged, so a null or zero NU_PESO_ATUAL reaches the entity as is.
        TypeAdapterConfig<OvCortePesagemDto, OvCortePesagem>
            .NewConfig()
            .Map(dest => dest.CodOvCortePesagem, src => src.COD_CORTE_PESAGEM)
            .Map(dest => dest.CodOvCorteLoteInt, src => src.COD_CORTE_LOTE)
            .Map(dest => dest.DatPesagem, src => src.DAT_PESAGEM)
            .Map(dest => dest.NuPesoAtual, src => src.NU_PESO_ATUAL)
            .Map(dest => dest.Ecc, src => src.ECC)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        // OvCorteTransferencia
        TypeAdapterConfig<OvCorteTransferencia, Dtos.OvCorteTransferencia.OvCorteTransferenciaDto>
            .NewConfig()
            .Map(dest => dest.CodOvCorteTransferencia, src => src.CodOvCorteTransferencia)
            .Map(dest => dest.ORIGEM_EXCLUIDO, src => src.ORIGEM_EXCLUIDO)
            .Map(dest => dest.DESTINO_EXCLUIDO, src => src.DESTINO_EXCLUIDO)
            .Map(dest => dest.CodLoteOrigem, src => src.CodLoteOrigem)
            .Map(dest => dest.CodLoteDestino, src => src.CodLoteDestino)
            .Map(dest => dest.CodCatLoteOrigem, src => src.CodCatLoteOrigem)
            .Map(dest => dest.CodCatLoteDestino, src => src.CodCatLoteDestino)
            .Map(dest => dest.NuQtdTransferida, src => src.NuQtdTransferida)
            .Map(dest => dest.DatTransferencia, src => src.DatTransferencia);

        // Two different classes named OvCorteTransferenciaDto exist, one in
        // Dtos.OvCorteTransferencia and one in Dtos.ProdutivoOvinoCaprinoculturaCorte, and both
        // namespaces are imported, so each mapping must use the fully qualified name or the code
        // is ambiguous. This one reads the snake_case DTO and fills the Int members for origin and
        // destination lots and their categories. The create mapping below fills the non-Int lot
        // members and sets no category codes.
        TypeAdapterConfig<Dtos.ProdutivoOvinoCaprinoculturaCorte.OvCorteTransferenciaDto, OvCorteTransferencia>
            .NewConfig()
            .Map(dest => dest.CodOvCorteTransferencia, src => src.COD_CORTE_TRANSFERENCIA)
            .Map(dest => dest.CodLoteOrigemInt, src => src.COD_LOTE_ORIGEM)
            .Map(dest => dest.CodLoteDestinoInt, src => src.COD_LOTE_DESTINO)
            .Map(dest => dest.CodCatLoteOrigemInt, src => src.COD_CAT_LOTE_ORIGEM)
            .Map(dest => dest.CodCatLoteDestinoInt, src => src.COD_CAT_LOTE_DESTINO)
            .Map(dest => dest.NuQtdTransferida, src => src.NU_QTD_TRANSFERIDA)
            .Map(dest => dest.DatTransferencia, src => src.DAT_TRANSFERENCIA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        // OvCorteTransferencia Create Dto -> Domain
        TypeAdapterConfig<CreateOvCorteTransferenciaDto, OvCorteTransferencia>
            .NewConfig()
            .Map(dest => dest.CodLoteOrigem, src => src.COD_LOTE_ORIGEM)
            .Map(dest => dest.CodLoteDestino, src => src.COD_LOTE_DESTINO)
            .Map(dest => dest.NuQtdTransferida, src => src.NU_QTD_TRANSFERIDA)
            .Map(dest => dest.DatTransferencia, src => src.DAT_TRANSFERENCIA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // VisitaIndicadorOvCorte
        TypeAdapterConfig<VisitaIndicadorOvCorteDto, VisitaIndicadorOvCorte>
            .NewConfig()
            .Map(dest => dest.CodVisitaIndicadorOvCorte, src => src.COD_VISITA_INDICADOR_OV_CORTE)
            .Map(dest => dest.CodVisitaInt, src => src.COD_VISITA)
            .Map(dest => dest.NuFemDoadoras, src => src.NU_FEM_DOADORAS)
            .Map(dest => dest.NuFem3A6, src => src.NU_FEM_3_A_6)
            .Map(dest => dest.NuMacho0A3, src => src.NU_MACHO_0_A_3)
            .Map(dest => dest.NuRufioes, src => src.NU_RUFIOES)
            .Map(dest => dest.NuMatrizesSecas, src => src.NU_MATRIZES_SECAS)
            .Map(dest => dest.NuMatrizesAdultas, src => src.NU_MATRIZES_ADULTAS)
            .Map(dest => dest.NuMacho3A6, src => src.NU_MACHO_3_A_6)
            .Map(dest => dest.NuFem0A3, src => src.NU_FEM_0_A_3)
            .Map(dest => dest.NuReprodutores, src => src.NU_REPRODUTORES)
            .Map(dest => dest.NuMatrizesLactacao, src => src.NU_MATRIZES_LACTACAO)
            .Map(dest => dest.NuMachos6Acima, src => src.NU_MACHOS_6_ACIMA)
            .Map(dest => dest.NuFemeas6Acima, src => src.NU_FEMEAS_6_ACIMA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // OvCorteValoresAnimais
        TypeAdapterConfig<OvCorteValoresAnimaisDto, OvCorteValoresAnimais>
            .NewConfig()
            .Map(dest => dest.CodOvCorteValoresAnimais, src => src.COD_VALORES_ANIMAIS)
            .Map(dest => dest.CodOvCorteAnimalCategoriaInt, src => src.COD_CATEGORIA_ANIMAL)
            .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
            .Map(dest => dest.NuVidaUtil, src => src.NU_VIDA_UTIL)
            .Map(dest => dest.VlrUnitario, src => src.VLR_UNITARIO)
            .Map(dest => dest.PesoMedioCategoria, src => src.PESO_MEDIO_CATEGORIA)
            .Map(dest => dest.VlrMedioCategoria, src => src.VLR_MEDIO_CATEGORIA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // OvCorteValoresAnimais Domain -> Dto
        TypeAdapterConfig<OvCorteValoresAnimais, ValorAnimaisOvinoCorteDto>
            .NewConfig()
            .Map(dest => dest.COD_CATEGORIA_ANIMAL, src => src.CodOvCorteAnimalCategoria)
            .Map(dest => dest.VLR_UNITARIO, src => src.VlrUnitario)
            .Map(dest => dest.NU_VIDA_UTIL, src => src.NuVidaUtil)
            .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedade)
            .Map(dest => dest.PESO_MEDIO_CATEGORIA, src => src.PesoMedioCategoria)
            .Map(dest => dest.VLR_MEDIO_CATEGORIA, src => src.VlrMedioCategoria);

        // OvCorteHisValoresAnimais
        TypeAdapterConfig<OvCorteHisValoresAnimaisDto, OvCorteHisValoresAnimais>
            .NewConfig()
            .Map(dest => dest.CodOvCorteHisValoresAnimais, src => src.COD_HIS_VALORES_ANIMAIS)
            .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
            .Map(dest => dest.CodOvCorteAnimalCategoriaInt, src => src.COD_CATEGORIA_ANIMAL)
            .Map(dest => dest.CodOvCorteValoresAnimaisInt, src => src.COD_VALORES_ANIMAIS)
            .Map(dest => dest.VlrUnitario, src => src.VLR_UNITARIO)
            .Map(dest => dest.NuVidaUtil, src => src.NU_VIDA_UTIL)
            .Map(dest => dest.PesoMedioCategoria, src => src.PESO_MEDIO_CATEGORIA)
            .Map(dest => dest.VlrMedioCategoria, src => src.VLR_MEDIO_CATEGORIA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
    }
}
