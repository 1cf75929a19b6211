/*
 * Registers Mapster mapping rules between the beef-cattle DTOs, whose members use upper-case
 * underscore names, and the domain entities, whose members use Pascal-case names. Configure
 * registers each source/destination pair on Mapster's global settings, so later Adapt calls for
 * those pairs anywhere in the process follow these rules. It must run before those calls, or they
 * get only Mapster's default matching by name. Most DTO-to-entity rules also force Ativo to true
 * and decide RowId. Entity-to-DTO rules only rename members and add no Ativo or RowId rule.
 */
using SolvoRa.Application.Dtos.AnimalServicoCorte;
using SolvoRa.Application.Dtos.CoberturaCorte;
using SolvoRa.Application.Dtos.EstacaoMontaCorte;
using SolvoRa.Application.Dtos.LoteCorte;
using SolvoRa.Application.Dtos.ManejoCorte;
using SolvoRa.Application.Dtos.MotivoMovimentacaoCorte;
using SolvoRa.Application.Dtos.ProdutivoBovinoCorte;
using SolvoRa.Application.Dtos.TipoCoberturaCorte;
using SolvoRa.Application.Dtos.TipoManejoCorte;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Mapster;

namespace SolvoRa.Application.Configurations.ProdutivoBovinoCorte;


/// <summary>
/// Has no fields and keeps no state of its own; its only output is what Configure leaves in
/// Mapster's global configuration, and being internal it can only be called from inside this
/// assembly.
/// </summary>
internal static class ProdutivoBovinoCorteConfigurator
{
    /// <summary>
    /// Each TypeAdapterConfig&lt;TSource, TDestination&gt;.NewConfig() call starts a fresh rule for
    /// that pair and drops any rule registered earlier for it, so a second call to Configure
    /// replaces the rules instead of stacking extra mappings. The order of the blocks does not
    /// matter, since each one touches a different pair. Members not named in a Map call fall back
    /// to Mapster's by-name matching. The explicit lines exist to pair spellings that differ, such
    /// as NM_LOTE and NmLote, so a new field whose DTO and entity names differ needs its own Map
    /// line.
    /// </summary>
    public static void Configure()
    {
        // The RowId rule keeps the DTO's RowId unless it equals Guid.Empty, in which case a new
        // Guid is generated. For example, a DTO with an all-zero RowId is given a fresh value,
        // while one with any other RowId keeps it, so re-sending the same record preserves its
        // identity. The lambda runs on every Adapt call, so two DTOs with empty RowIds get two
        // different Guids. Ativo is set to true whatever the source holds, and later blocks repeat
        // the same pair of rules.
        TypeAdapterConfig<CorteAnimalCategoriaDto, CorteAnimalCategoria>
            .NewConfig()
            .Map(dest => dest.CodCorteAnimalCategoria, src => src.COD_CORTE_ANIMAL_CATEGORIA)
            .Map(dest => dest.NmCategoria, src => src.NM_CATEGORIA)
            .Map(dest => dest.FlgSexo, src => src.FLG_SEXO)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Reads the parent code from CodCorteTipoManejoPai, whereas the reverse rule further down
        // writes COD_TIPO_PAI into CodCorteTipoManejoPaiInt, so the parent code passes through a
        // different entity member in each direction.
        TypeAdapterConfig<CorteTipoManejo, TipoManejoCorteDto>
            .NewConfig()
            .Map(dest => dest.COD_CORTE_TIPO_MANEJO, src => src.CodCorteTipoManejo)
            .Map(dest => dest.COD_TIPO_PAI, src => src.CodCorteTipoManejoPai)
            .Map(dest => dest.NM_TP_MANEJO, src => src.NmTpManejo);

        // With no Map calls, this pair relies wholly on by-name matching; NewConfig still clears
        // any earlier custom rule for the pair.
        TypeAdapterConfig<CorteTipoCobertura, TipoCoberturaCorteDto>
            .NewConfig();

        // COD_TIPO_COBERTURA and NM_TIPO_COBERTURA land on members whose names add Corte and
        // differ in word order from the DTO, so only these explicit lines connect them; Ativo and
        // RowId follow the shared pattern.
        TypeAdapterConfig<CorteTipoCoberturaDto, CorteTipoCobertura>
            .NewConfig()
            .Map(dest => dest.CodCorteTipoCobertura, src => src.COD_TIPO_COBERTURA)
            .Map(dest => dest.NmCorteTipoCobertura, src => src.NM_TIPO_COBERTURA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Writes the parent code into CodCorteTipoManejoPaiInt, not into CodCorteTipoManejoPai,
        // which the entity-to-DTO rule above reads.
        TypeAdapterConfig<CorteTipoManejoDto, CorteTipoManejo>
            .NewConfig()
            .Map(dest => dest.CodCorteTipoManejo, src => src.COD_CORTE_TIPO_MANEJO)
            .Map(dest => dest.CodCorteTipoManejoPaiInt, src => src.COD_TIPO_PAI)
            .Map(dest => dest.NmTpManejo, src => src.NM_TP_MANEJO)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Copies the phase key and name, with the same forced Ativo and Guid.Empty-based RowId
        // choice as the other DTO-to-entity rules.
        TypeAdapterConfig<CorteFaseDto, CorteFase>
            .NewConfig()
            .Map(dest => dest.CodCorteFase, src => src.COD_CORTE_FASE)
            .Map(dest => dest.NmFase, src => src.NM_FASE)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // TIPO and Tipo differ only in letter case; the explicit line connects them regardless of
        // how strict the name matching is.
        TypeAdapterConfig<CorteTipoMovimentoDto, CorteTipoMovimento>
           .NewConfig()
           .Map(dest => dest.CodCorteTipoMovimento, src => src.COD_TIPO_MOVIMENTO)
           .Map(dest => dest.Tipo, src => src.TIPO)
           .Map(dest => dest.NmCorteTipoMovimento, src => src.NM_TIPO_MOVIMENTO)
           .Map(dest => dest.Ativo, src => true)
           .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Copies the animal's key, property and species codes, dates, value and the three status
        // flags into the DTO; there is no RowId or Ativo rule, so any such DTO members depend on
        // by-name matching alone.
        TypeAdapterConfig<CorteAnimalServico, AnimalServicoCorteDto>
            .NewConfig()
             .Map(dest => dest.COD_CORTE_ANIMAL_SERVICO, src => src.CodCorteAnimalServico)
             .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedade)
             .Map(dest => dest.COD_ESPECIE, src => src.CodEspecie)
             .Map(dest => dest.NM_ANIMAL, src => src.NmAnimal)
             .Map(dest => dest.FLG_SEXO, src => src.FlgSexo)
             .Map(dest => dest.DAT_ENTRADA, src => src.DatEntrada)
             .Map(dest => dest.DAT_SAIDA, src => src.DatSaida)
             .Map(dest => dest.VIDA_UTIL, src => src.VidaUtil)
             .Map(dest => dest.VALOR, src => src.Valor)
             .Map(dest => dest.FLG_ANIMAL_MORTO, src => src.FlgAnimalMorto)
             .Map(dest => dest.FLG_ANIMAL_ABATE, src => src.FlgAnimalAbate)
             .Map(dest => dest.FLG_ANIMAL_VENDIDO, src => src.FlgAnimalVendido);

        // Full update path: the key COD_CORTE_ANIMAL_SERVICO is copied, so an existing record
        // keeps its key, and the property and species codes go into the Int-suffixed members
        // rather than the ones the rule above reads.
        TypeAdapterConfig<CorteAnimalServicoDto, CorteAnimalServico>
            .NewConfig()
            .Map(dest => dest.CodCorteAnimalServico, src => src.COD_CORTE_ANIMAL_SERVICO)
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

        // Creation path: no key and none of the three status flags are mapped, and property and
        // species codes go into CodPropriedade and CodEspecie rather than the Int members used by
        // the full DTO rule. RowId is always a new Guid with no Guid.Empty check, so every adapted
        // create request produces a distinct RowId.
        TypeAdapterConfig<CreateAnimalServicoCorteDto, CorteAnimalServico>
            .NewConfig()
            .Map(dest => dest.CodPropriedade, src => src.COD_PROPRIEDADE)
            .Map(dest => dest.CodEspecie, src => src.COD_ESPECIE)
            .Map(dest => dest.NmAnimal, src => src.NM_ANIMAL)
            .Map(dest => dest.FlgSexo, src => src.FLG_SEXO)
            .Map(dest => dest.DatEntrada, src => src.DAT_ENTRADA)
            .Map(dest => dest.DatSaida, src => src.DAT_SAIDA)
            .Map(dest => dest.VidaUtil, src => src.VIDA_UTIL)
            .Map(dest => dest.Valor, src => src.VALOR)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.NewGuid());

        // Property and category codes go into Int-suffixed members. Counts, dates and both flags
        // are copied as given, with no check of NU_ANIMAIS against anything.
        TypeAdapterConfig<CorteLoteDto, CorteLote>
            .NewConfig()
            .Map(dest => dest.CodCorteLote, src => src.COD_CORTE_LOTE)
            .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
            .Map(dest => dest.CodCorteAnimalCategoriaInt, src => src.COD_CORTE_ANIMAL_CATEGORIA)
            .Map(dest => dest.NmLote, src => src.NM_LOTE)
            .Map(dest => dest.DatAtivacao, src => src.DAT_ATIVACAO)
            .Map(dest => dest.DatDesativacao, src => src.DAT_DESATIVACAO)
            .Map(dest => dest.NuAnimais, src => src.NU_ANIMAIS)
            .Map(dest => dest.FlgDesativado, src => src.FLG_DESATIVADO)
            .Map(dest => dest.FlgMigracaoDados, src => src.FLG_MIGRACAO_DADOS)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Reads CodPropriedade and CodCorteAnimalCategoria, not the Int members written by the
        // rule above. No explicit line covers the lot key, which is left to by-name matching.
        TypeAdapterConfig<CorteLote, LoteCorteDto>
            .NewConfig()
            .Map(dest => dest.NM_LOTE, src => src.NmLote)
            .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedade)
            .Map(dest => dest.COD_CORTE_ANIMAL_CATEGORIA, src => src.CodCorteAnimalCategoria)
            .Map(dest => dest.DAT_ATIVACAO, src => src.DatAtivacao)
            .Map(dest => dest.DAT_DESATIVACAO, src => src.DatDesativacao)
            .Map(dest => dest.NU_ANIMAIS, src => src.NuAnimais)
            .Map(dest => dest.FLG_DESATIVADO, src => src.FlgDesativado)
            .Map(dest => dest.FLG_MIGRACAO_DADOS, src => src.FlgMigracaoDados);

        // Has the same member list as the LoteCorteDto rule above. The two are separate
        // registrations, so a change to one list does not reach the other.
        TypeAdapterConfig<CorteLote, LoteCorteReturnDto>
            .NewConfig()
            .Map(dest => dest.NM_LOTE, src => src.NmLote)
            .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedade)
            .Map(dest => dest.COD_CORTE_ANIMAL_CATEGORIA, src => src.CodCorteAnimalCategoria)
            .Map(dest => dest.DAT_ATIVACAO, src => src.DatAtivacao)
            .Map(dest => dest.DAT_DESATIVACAO, src => src.DatDesativacao)
            .Map(dest => dest.NU_ANIMAIS, src => src.NuAnimais)
            .Map(dest => dest.FLG_DESATIVADO, src => src.FlgDesativado)
            .Map(dest => dest.FLG_MIGRACAO_DADOS, src => src.FlgMigracaoDados);

        // Quantity counters such as NU_QTD_INICIAL, NU_QTD_MORTE and NU_QTD_ANIMAIS_ATUAL are
        // copied one to one. No total is derived here, so the current count arrives exactly as the
        // DTO states it. The lot, phase and transfer codes go into Int-suffixed members.
        TypeAdapterConfig<CorteAnimalMovimentacaoDto, CorteAnimalMovimentacao>
            .NewConfig()
                .Map(dest => dest.DatReferencia, src => src.DAT_REFERENCIA)
                .Map(dest => dest.NuIdadeMedia, src => src.NU_IDADE_MEDIA)
                .Map(dest => dest.NuPesoMedio, src => src.NU_PESO_MEDIO)
                .Map(dest => dest.CodCorteLoteInt, src => src.COD_CORTE_LOTE)
                .Map(dest => dest.CodCorteAnimalMovimentacao, src => src.COD_CORTE_ANIMAL_MOVIMENTACAO)
                .Map(dest => dest.CodCorteFaseInt, src => src.COD_CORTE_FASE)
                .Map(dest => dest.CodTransferenciaInt, src => src.COD_TRANSFERENCIA)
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

        // The property code goes into CodPropriedadeInt, and the start and end dates are copied
        // without any ordering check.
        TypeAdapterConfig<CorteEstacaoMontaDto, CorteEstacaoMonta>
            .NewConfig()
                .Map(dest => dest.CodCorteEstacaoMonta, src => src.COD_CORTE_ESTACAO_MONTA)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.DatInicio, src => src.DAT_INICIO)
                .Map(dest => dest.DatTermino, src => src.DAT_TERMINO)
                .Map(dest => dest.NmEstacaoMonta, src => src.NM_ESTACAO_MONTA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Like the coverage-type pair above, this entity-to-DTO rule relies on by-name matching
        // alone.
        TypeAdapterConfig<CorteCobertura, CoberturaCorteDto>
            .NewConfig();

        // Creation path for a breeding season: only the dates and name are mapped, so no key and
        // no property code come from this rule, and RowId is always a fresh Guid.
        TypeAdapterConfig<CreateEstacaoMontaCorteDto, CorteEstacaoMonta>
        .NewConfig()
        .Map(dest => dest.DatInicio, src => src.DAT_INICIO)
        .Map(dest => dest.DatTermino, src => src.DAT_TERMINO)
        .Map(dest => dest.NmEstacaoMonta, src => src.NM_ESTACAO_MONTA)
        .Map(dest => dest.Ativo, src => true)
        .Map(dest => dest.RowId, src => Guid.NewGuid());

        // Reads the property code from CodPropriedade, not from the CodPropriedadeInt member
        // written by the full DTO rule above.
        TypeAdapterConfig<CorteEstacaoMonta, EstacaoMontaCorteDto>
        .NewConfig()
        .Map(dest => dest.COD_CORTE_ESTACAO_MONTA, src => src.CodCorteEstacaoMonta)
        .Map(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedade)
        .Map(dest => dest.DAT_INICIO, src => src.DatInicio)
        .Map(dest => dest.DAT_TERMINO, src => src.DatTermino)
        .Map(dest => dest.NM_ESTACAO_MONTA, src => src.NmEstacaoMonta);

        // The three mating-method flags (FLG_IA, FLG_IATF, FLG_MONTA_NATURAL) are copied
        // independently, and nothing here requires exactly one of them to be set. The lot and
        // breeding-season codes go into Int-suffixed members, and the counts and dates are copied
        // unchanged.
        TypeAdapterConfig<CorteCoberturaDto, CorteCobertura>
            .NewConfig()
                .Map(dest => dest.CodCorteCobertura, src => src.COD_CORTE_COBERTURA)
                .Map(dest => dest.CodCorteLoteInt, src => src.COD_CORTE_LOTE)
                .Map(dest => dest.CodCorteEstacaoMontaInt, src => src.COD_CORTE_ESTACAO_MONTA)
                .Map(dest => dest.NuQtdVacasCobertas, src => src.NU_QTD_VACAS_COBERTAS)
                .Map(dest => dest.NuQtdReprodutores, src => src.NU_QTD_REPRODUTORES)
                .Map(dest => dest.FlgIa, src => src.FLG_IA)
                .Map(dest => dest.FlgIatf, src => src.FLG_IATF)
                .Map(dest => dest.FlgMontaNatural, src => src.FLG_MONTA_NATURAL)
                .Map(dest => dest.DatInicio, src => src.DAT_INICIO)
                .Map(dest => dest.DatFim, src => src.DAT_FIM)
                .Map(dest => dest.NuQtdVacasPrenhe, src => src.NU_QTD_VACAS_PRENHE)
                .Map(dest => dest.DatDiagnostico, src => src.DAT_DIAGNOSTICO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Copies the weaning key, lot code (into CodCorteLoteInt), reference date, weaned count
        // and average weight, with the shared Ativo and RowId rules.
        TypeAdapterConfig<CorteDesmameDto, CorteDesmame>
            .NewConfig()
                .Map(dest => dest.CodCorteDesmame, src => src.COD_CORTE_DESMAME)
                .Map(dest => dest.CodCorteLoteInt, src => src.COD_CORTE_LOTE)
                .Map(dest => dest.DatReferencia, src => src.DAT_REFERENCIA)
                .Map(dest => dest.NuQtdDesmame, src => src.NU_QTD_DESMAME)
                .Map(dest => dest.NuPesoMedio, src => src.NU_PESO_MEDIO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // The lot and handling-type codes go into Int-suffixed members, and OBSERVACAO is copied
        // as is.
        TypeAdapterConfig<CorteManejoDto, CorteManejo>
            .NewConfig()
                .Map(dest => dest.CodCorteManejo, src => src.COD_CORTE_MANEJO)
                .Map(dest => dest.CodCorteLoteInt, src => src.COD_CORTE_LOTE)
                .Map(dest => dest.CodCorteTipoManejoInt, src => src.COD_CORTE_TIPO_MANEJO)
                .Map(dest => dest.DatManejo, src => src.DAT_MANEJO)
                .Map(dest => dest.NuQtdRealizada, src => src.NU_QTD_REALIZADA)
                .Map(dest => dest.Observacao, src => src.OBSERVACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Reads the handling-type and lot codes from CodCorteTipoManejo and CodCorteLote, the
        // non-Int members, unlike the Int members written by the rule above.
        TypeAdapterConfig<CorteManejo, ManejoCorteDto>
        .NewConfig()
        .Map(dest => dest.DAT_MANEJO, src => src.DatManejo)
        .Map(dest => dest.NU_QTD_REALIZADA, src => src.NuQtdRealizada)
        .Map(dest => dest.OBSERVACAO, src => src.Observacao)
        .Map(dest => dest.COD_CORTE_MANEJO, src => src.CodCorteManejo)
        .Map(dest => dest.COD_CORTE_TIPO_MANEJO, src => src.CodCorteTipoManejo)
        .Map(dest => dest.COD_CORTE_LOTE, src => src.CodCorteLote);

        // The lot and category codes go into CodCorteLoteInt and CodCorteAnimalCategoriaInt, and
        // the weighing date and current weight are copied unchanged.
        TypeAdapterConfig<CortePesagemDto, CortePesagem>
            .NewConfig()
                .Map(dest => dest.CodCortePesagem, src => src.COD_CORTE_PESAGEM)
                .Map(dest => dest.CodCorteLoteInt, src => src.COD_CORTE_LOTE)
                .Map(dest => dest.CodCorteAnimalCategoriaInt, src => src.COD_CORTE_ANIMAL_CATEGORIA)
                .Map(dest => dest.DatPesagem, src => src.DAT_PESAGEM)
                .Map(dest => dest.NuPesoAtual, src => src.NU_PESO_ATUAL)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Reads back the same Int members the rule above writes, so codes survive a round trip.
        // For example, COD_CORTE_LOTE 5 becomes CodCorteLoteInt 5 and returns as COD_CORTE_LOTE 5,
        // and the category code does the same.
        TypeAdapterConfig<CortePesagem, CortePesagemDto>
        .NewConfig()
        .Map(dest => dest.DAT_PESAGEM, src => src.DatPesagem)
        .Map(dest => dest.NU_PESO_ATUAL, src => src.NuPesoAtual)
        .Map(dest => dest.COD_CORTE_LOTE, src => src.CodCorteLoteInt)
        .Map(dest => dest.COD_CORTE_ANIMAL_CATEGORIA, src => src.CodCorteAnimalCategoriaInt)
        .Map(dest => dest.COD_CORTE_PESAGEM, src => src.CodCortePesagem);

        // The destination type is written with its full namespace. The origin and destination lot
        // codes and their category codes each go into their own Int member, so swapping a pair of
        // lines would reverse the direction of a transfer.
        TypeAdapterConfig<CorteTransferenciaDto, Domain.Entities.ProdutivoBovinoCorte.CorteTransferencia>
            .NewConfig()
                .Map(dest => dest.CodCorteTransferencia, src => src.COD_CORTE_TRANSFERENCIA)
                .Map(dest => dest.CodLoteOrigemInt, src => src.COD_LOTE_ORIGEM)
                .Map(dest => dest.CodLoteDestinoInt, src => src.COD_LOTE_DESTINO)
                .Map(dest => dest.CodCatLoteOrigemInt, src => src.COD_CAT_LOTE_ORIGEM)
                .Map(dest => dest.CodCatLoteDestinoInt, src => src.COD_CAT_LOTE_DESTINO)
                .Map(dest => dest.NuQtdTransferida, src => src.NU_QTD_TRANSFERIDA)
                .Map(dest => dest.DatTransferencia, src => src.DAT_TRANSFERENCIA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // NM_TIPO_MOVIMENTACAO lands on NmCorteTipoMovimentacao, whose name adds Corte; the rest
        // follows the shared pattern.
        TypeAdapterConfig<CorteTipoMovimentacaoDto, CorteTipoMovimentacao>
            .NewConfig()
                .Map(dest => dest.CodCorteTipoMovimentacao, src => src.COD_CORTE_TIPO_MOVIMENTACAO)
                .Map(dest => dest.NmCorteTipoMovimentacao, src => src.NM_TIPO_MOVIMENTACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // The movement-type code goes into CodCorteTipoMovimentacaoInt, not into the non-Int
        // member used by the creation rule below.
        TypeAdapterConfig<CorteMotivoMovimentacaoDto, CorteMotivoMovimentacao>
            .NewConfig()
                .Map(dest => dest.CodCorteMotivoMovimentacao, src => src.COD_CORTE_MOTIVO_MOVIMENTACAO)
                .Map(dest => dest.CodCorteTipoMovimentacaoInt, src => src.COD_CORTE_TIPO_MOVIMENTACAO)
                .Map(dest => dest.DscMotivo, src => src.DSC_MOTIVO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Unlike the other creation rules, this one maps the key COD_CORTE_MOTIVO_MOVIMENTACAO. It
        // writes the movement-type code into the non-Int member, and RowId is always a new Guid.
        TypeAdapterConfig<CreateMotivoMovimentacaoCorteDto, CorteMotivoMovimentacao>
            .NewConfig()
                .Map(dest => dest.CodCorteMotivoMovimentacao, src => src.COD_CORTE_MOTIVO_MOVIMENTACAO)
                .Map(dest => dest.CodCorteTipoMovimentacao, src => src.COD_CORTE_TIPO_MOVIMENTACAO)
                .Map(dest => dest.DscMotivo, src => src.DSC_MOTIVO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.NewGuid());

        // Reads the movement-type code from CodCorteTipoMovimentacao, the member the creation rule
        // above writes, so a reason created that way shows its type code when mapped back.
        TypeAdapterConfig<CorteMotivoMovimentacao, MotivoMovimentacaoCorteDto>
        .NewConfig()
        .Map(dest => dest.DSC_MOTIVO, src => src.DscMotivo)
        .Map(dest => dest.COD_CORTE_TIPO_MOVIMENTACAO, src => src.CodCorteTipoMovimentacao)
        .Map(dest => dest.COD_CORTE_MOTIVO_MOVIMENTACAO, src => src.CodCorteMotivoMovimentacao);

        // Links an animal to a movement type through the Int-suffixed code members and copies the
        // movement date.
        TypeAdapterConfig<CorteMovAnimalServicoDto, CorteMovAnimalServico>
            .NewConfig()
                .Map(dest => dest.CodCorteMovAnimalServico, src => src.COD_CORTE_MOV_ANIMAL_SERVICO)
                .Map(dest => dest.CodCorteAnimalServicoInt, src => src.COD_CORTE_ANIMAL_SERVICO)
                .Map(dest => dest.CodCorteTipoMovimentacaoInt, src => src.COD_CORTE_TIPO_MOVIMENTACAO)
                .Map(dest => dest.DatMovimentacao, src => src.DAT_MOVIMENTACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Connects an animal movement record to a movement reason; both codes go into Int-suffixed
        // members.
        TypeAdapterConfig<CorteMovAnimalServicoMotivoDto, CorteMovAnimalServicoMotivo>
            .NewConfig()
                .Map(dest => dest.CodCorteMovAnimalServicoMotivo, src => src.COD_CORTE_MOV_ANIMAL_SERVICO_MOTIVO)
                .Map(dest => dest.CodCorteMovAnimalServicoInt, src => src.COD_CORTE_MOV_ANIMAL_SERVICO)
                .Map(dest => dest.CodCorteMotivoMovimentacaoInt, src => src.COD_CORTE_MOTIVO_MOVIMENTACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Besides the key and visit code, sixteen herd-count fields are copied one to one. No
        // total is computed and no consistency between the groups is checked here.
        TypeAdapterConfig<VisitaIndicadorCorteDto, VisitaIndicadorCorte>
            .NewConfig()
                .Map(dest => dest.CodVisitaIndicadorCorte, src => src.COD_VISITA_INDICADOR_CORTE)
                .Map(dest => dest.CodVisitaInt, src => src.COD_VISITA)
                .Map(dest => dest.NuReprodutores, src => src.NU_REPRODUTORES)
                .Map(dest => dest.NuRufioes, src => src.NU_RUFIOES)
                .Map(dest => dest.NuMatrizes, src => src.NU_MATRIZES)
                .Map(dest => dest.NuFemeasAleitamento, src => src.NU_FEMEAS_ALEITAMENTO)
                .Map(dest => dest.NuFemeasRecria, src => src.NU_FEMEAS_RECRIA)
                .Map(dest => dest.NuFemeasTerminacao, src => src.NU_FEMEAS_TERMINACAO)
                .Map(dest => dest.NuMachosAleitamento, src => src.NU_MACHOS_ALEITAMENTO)
                .Map(dest => dest.NuMachosRecria, src => src.NU_MACHOS_RECRIA)
                .Map(dest => dest.NuMachosTerminacao, src => src.NU_MACHOS_TERMINACAO)
                .Map(dest => dest.NuDoadoras, src => src.NU_DOADORAS)
                .Map(dest => dest.NuFem3A6, src => src.NU_FEM_3_A_6)
                .Map(dest => dest.NuMacho0A3, src => src.NU_MACHO_0_A_3)
                .Map(dest => dest.NuMacho3A6, src => src.NU_MACHO_3_A_6)
                .Map(dest => dest.NuFem0A3, src => src.NU_FEM_0_A_3)
                .Map(dest => dest.NuMachos6Acima, src => src.NU_MACHOS_6_ACIMA)
                .Map(dest => dest.NuFemeas6Acima, src => src.NU_FEMEAS_6_ACIMA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // COD_CATEGORIA_ANIMAL goes into CodCorteAnimalCategoriaInt, a name that differs from the
        // DTO's, so only this line connects them. The property and visit codes also go into Int
        // members.
        TypeAdapterConfig<CorteValoresAnimaisDto, CorteValoresAnimais>
            .NewConfig()
                .Map(dest => dest.CodValoresAnimais, src => src.COD_VALORES_ANIMAIS)
                .Map(dest => dest.CodCorteAnimalCategoriaInt, src => src.COD_CATEGORIA_ANIMAL)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.CodVisitaInt, src => src.COD_VISITA)
                .Map(dest => dest.VlrUnitario, src => src.VLR_UNITARIO)
                .Map(dest => dest.NuVidaUtil, src => src.NU_VIDA_UTIL)
                .Map(dest => dest.Unidade, src => src.UNIDADE)
                .Map(dest => dest.PesoMedioCategoria, src => src.PESO_MEDIO_CATEGORIA)
                .Map(dest => dest.VlrMedioCategoria, src => src.VLR_MEDIO_CATEGORIA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Repeats the value fields of the rule above and adds a link to the values record through
        // CodValoresAnimaisInt. Here COD_CATEGORIA_ANIMAL goes into CodCategoriaAnimalInt, a
        // differently named member from the one the values rule writes.
        TypeAdapterConfig<CorteHisValoresAnimaisDto, CorteHisValoresAnimais>
            .NewConfig()
                .Map(dest => dest.CodHisValoresAnimais, src => src.COD_HIS_VALORES_ANIMAIS)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.CodValoresAnimaisInt, src => src.COD_VALORES_ANIMAIS)
                .Map(dest => dest.CodCategoriaAnimalInt, src => src.COD_CATEGORIA_ANIMAL)
                .Map(dest => dest.VlrUnitario, src => src.VLR_UNITARIO)
                .Map(dest => dest.NuVidaUtil, src => src.NU_VIDA_UTIL)
                .Map(dest => dest.Unidade, src => src.UNIDADE)
                .Map(dest => dest.PesoMedioCategoria, src => src.PESO_MEDIO_CATEGORIA)
                .Map(dest => dest.VlrMedioCategoria, src => src.VLR_MEDIO_CATEGORIA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
    }
}
