/*
 * Registers Mapster rules that turn the fish-farming entities (lots, species, production systems,
 * marketed products, biometrics and harvests) into their DTOs and build entities back from DTOs
 * and create or request models. Configure writes each rule into Mapster's global settings, so it
 * must run before any Adapt call on these pairs, and any member a rule does not name is copied by
 * matching name. Rules that build entities from incoming data share one pattern: Ativo is forced
 * true and an empty RowId is replaced by a new Guid. Order matters where a pair is registered
 * twice, since NewConfig starts that pair afresh.
 */
using Mapster;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Application.Requests.Pisicultura;

namespace SolvoRa.Application.Configurations.Pisicultura;

/// <summary>
/// Holds no state; its only effect is the set of rules Configure places in Mapster's global
/// settings.
/// </summary>
internal static class PisiculturaConfigurator
{
    /// <summary>
    /// Safe to repeat only in the sense that each NewConfig resets its pair before adding rules, so
    /// a second call rebuilds the same rules rather than stacking them.
    /// </summary>
    public static void Configure()
    {
        // Bridges the upper-case DTO names to the entity's PascalCase names, so for example
        // DscProdComercializacao lands in DSC_PROD_COMERCIALIZACAO.
        TypeAdapterConfig<PisciProdutoComercializacao, PisciProdutoComercializacaoDto>.NewConfig()
            .Map(dest => dest.DSC_PROD_COMERCIALIZACAO, src => src.DscProdComercializacao)
            .Map(dest => dest.COD_PROD_COMERCIALIZACAO, src => src.CodPisciProdutoComercializacao);

        // This same pair is registered again further down with NewConfig, which also sets Ativo
        // and RowId; the later registration is the one Mapster keeps, so edits here have no effect
        // while that one exists.
        TypeAdapterConfig<PisciProdutoComercializacaoDto, PisciProdutoComercializacao>.NewConfig()
            .Map(dest => dest.DscProdComercializacao, src => src.DSC_PROD_COMERCIALIZACAO)
            .Map(dest => dest.CodPisciProdutoComercializacao, src => src.COD_PROD_COMERCIALIZACAO);
            
        // Only the description is named; the code, Ativo and RowId come across only if the request
        // has members with the same names.
        TypeAdapterConfig<PisciProdutoComercializacaoRequest, PisciProdutoComercializacao>.NewConfig()
            .Map(dest => dest.DscProdComercializacao, src => src.DscProdComercializacao);

        // New lots are created active and with FlgKiloPGrama true whatever the DTO carries. For
        // RowId, a DTO holding Guid.Empty gets Guid.NewGuid(), evaluated per mapping, so two lots
        // mapped from empty ids get different values; a non-empty id is kept as sent.
        TypeAdapterConfig<Dtos.PisciLote.CreatePisciLoteDto, PisciLote>.NewConfig()
           .Map(dest => dest.Ativo, src => true)
           .Map(dest => dest.FlgKiloPGrama, src => true)
           .Map(dest => dest.RowId,
                 src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);

        // Same create pattern as lots, without the unit flag.
        TypeAdapterConfig<Dtos.PisciEspecie.CreatePisciEspecieDto, PisciEspecie>.NewConfig()
           .Map(dest => dest.Ativo, src => true)
           .Map(dest => dest.RowId,
                 src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);

        // Same create pattern: active, with a RowId generated only when the DTO's is empty.
        TypeAdapterConfig<Dtos.PisciSistemaProd.CreatePisciSistemaProdDto, PisciSistemaProd>.NewConfig()
           .Map(dest => dest.Ativo, src => true)
           .Map(dest => dest.RowId,
                 src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);

        // Targets the PisciLote-namespace DTO, a different type from the Pisicultura PisciLoteDto
        // configured below. The two collections are mapped element by element using whatever rules
        // exist for their element types; the ! on the species navigation only silences the
        // nullable warning and adds no runtime check.
        TypeAdapterConfig<PisciLote, Dtos.PisciLote.PisciLoteDto>.NewConfig()
            .Map(dest => dest.PISCI_DESPESCA, src => src.PisciDespescas)
            .Map(dest => dest.PISCI_BIOMETRIA, src => src.PisciBiometria)
            .Map(dest => dest.PISCI_ESPECIE, src => src.CodEspecieNavigation!);

        // Both names already match the destination; naming them keeps the copy explicit if either
        // side is renamed.
        TypeAdapterConfig<PisciSistemaProd, Dtos.PisciSistemaProd.PisciSistemaProdDto>.NewConfig()
            .Map(dest => dest.DscSistemaProd, src => src.DscSistemaProd)
            .Map(dest => dest.CodPisciSistemaProd, src => src.CodPisciSistemaProd);

        // Entity-to-DTO direction of the species pair; the reverse rule below adds Ativo and
        // RowId.
        TypeAdapterConfig<PisciEspecie, Dtos.Pisicultura.PisciEspecieDto>.NewConfig()
            .Map(dest => dest.NM_ESPECIE, src => src.NmEspecie)
            .Map(dest => dest.COD_ESPECIE, src => src.CodPisciEspecie);
            
        // A DTO cannot switch Ativo off through this rule, because Ativo is always set true here
        // regardless of the incoming data.
        TypeAdapterConfig<Dtos.Pisicultura.PisciSistemaProdDto, PisciSistemaProd>.NewConfig()
            .Map(dest => dest.CodPisciSistemaProd, src => src.COD_SISTEMA_PROD)
            .Map(dest => dest.DscSistemaProd, src => src.DSC_SISTEMA_PROD)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId,
                 src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);

        // Because it comes later, this replaces the earlier registration of the same pair; besides
        // code and description it forces Ativo true and fills an empty RowId.
        TypeAdapterConfig<Dtos.Pisicultura.PisciProdutoComercializacaoDto, PisciProdutoComercializacao>.NewConfig()
            .Map(dest => dest.CodPisciProdutoComercializacao, src => src.COD_PROD_COMERCIALIZACAO)
            .Map(dest => dest.DscProdComercializacao, src => src.DSC_PROD_COMERCIALIZACAO)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId,
                 src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            
        // Reverse of the species pair above, following the same active and RowId rules.
        TypeAdapterConfig<Dtos.Pisicultura.PisciEspecieDto, PisciEspecie>.NewConfig()
            .Map(dest => dest.CodPisciEspecie, src => src.COD_ESPECIE)
            .Map(dest => dest.NmEspecie, src => src.NM_ESPECIE)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId,
                 src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);

        // Integer-suffixed keys such as CodPisciEspecieInt take the DTO's plain COD_ fields.
        // Unlike the create mapping, FlgKiloPGrama is copied from FLG_KILO_P_GRAMA rather than
        // forced true.
        TypeAdapterConfig<Dtos.Pisicultura.PisciLoteDto, PisciLote>.NewConfig()
            .Map(dest => dest.CodPisciEspecieInt, src => src.COD_ESPECIE)
            .Map(dest => dest.CodPisciLote, src => src.COD_LOTE)
            .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
            .Map(dest => dest.CodPisciSistemaProdInt, src => src.COD_SISTEMA_PROD)
            .Map(dest => dest.CodStatus, src => src.COD_STATUS)
            .Map(dest => dest.DatEncerramentoLote, src => src.DAT_ENCERRAMENTO_LOTE)
            .Map(dest => dest.DatEntrada, src => src.DAT_ENTRADA)
            .Map(dest => dest.DatPrevSaida, src => src.DAT_PREV_SAIDA)
            .Map(dest => dest.FlgKiloPGrama, src => src.FLG_KILO_P_GRAMA)
            .Map(dest => dest.NmLote, src => src.NM_LOTE)
            .Map(dest => dest.NuAnimais, src => src.NU_ANIMAIS)
            .Map(dest => dest.NuAreaTotal, src => src.NU_AREA_TOTAL)
            .Map(dest => dest.NuPesoInicial, src => src.NU_PESO_INICIAL)
            .Map(dest => dest.NuPrevPesoFinal, src => src.NU_PREV_PESO_FINAL)
            .Map(dest => dest.NuTanqueViveiro, src => src.NU_TANQUE_VIVEIRO)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId,
                 src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);

        // The members not named here are matched by name under Mapster's defaults.
        // If a property is renamed on either side, it silently stops being copied.
        TypeAdapterConfig<Domain.Entities.Pisicultura.PisciBiometria, Dtos.Pisicultura.PisciBiometriaDto>.NewConfig()
            .Map(dest => dest.COD_BIOMETRIA, src => src.CodPisciBiometria)
            .Map(dest => dest.DAT_BIOMETRIA, src => src.DatBiometria)
            .Map(dest => dest.NU_PESO, src => src.NuPeso)
            .Map(dest => dest.NU_ANIMAIS_MORTO, src => src.NuAnimaisMorto)
            .Map(dest => dest.GMD, src => src.Gmd)
            .Map(dest => dest.FLG_KILO_P_GRAMA, src => src.FlgKiloPGrama);

        // Reverse of the biometrics pair, which also links the record to its lot by copying
        // COD_LOTE into CodPisciLoteInt.
        TypeAdapterConfig<Dtos.Pisicultura.PisciBiometriaDto, Domain.Entities.Pisicultura.PisciBiometria>.NewConfig()
            .Map(dest => dest.CodPisciBiometria, src => src.COD_BIOMETRIA)
            .Map(dest => dest.DatBiometria, src => src.DAT_BIOMETRIA)
            .Map(dest => dest.CodPisciLoteInt, src => src.COD_LOTE)
            .Map(dest => dest.NuPeso, src => src.NU_PESO)
            .Map(dest => dest.NuAnimaisMorto, src => src.NU_ANIMAIS_MORTO)
            .Map(dest => dest.Gmd, src => src.GMD)
            .Map(dest => dest.FlgKiloPGrama, src => src.FLG_KILO_P_GRAMA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId,
                 src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);

        // Harvest to the Pisicultura harvest DTO; weight, exit date, number harvested and unit
        // flag are carried with explicit renames.
        TypeAdapterConfig<PisciDespesca, Dtos.Pisicultura.PisciDespescaDto>.NewConfig()
            .Map(dest => dest.COD_DESPESCA, src => src.CodPisciDespesca)
            .Map(dest => dest.NU_PESO_FINAL, src => src.NuPesoFinal)
            .Map(dest => dest.DAT_SAIDA, src => src.DatSaida)
            .Map(dest => dest.NU_ANIMAIS_DESPESCADO, src => src.NuAnimaisDespescado)
            .Map(dest => dest.FLG_KILO_P_GRAMA, src => src.FlgKiloPGrama);

        // The lot's entry date and initial weight that the harvest's GMD_DESPESCA reads.
        TypeAdapterConfig<PisciLote, Dtos.Pisicultura.PisciLoteDto>.NewConfig()
            .Map(dest => dest.DAT_ENTRADA, src => src.DatEntrada)
            .Map(dest => dest.NU_PESO_INICIAL, src => src.NuPesoInicial);

        // A separate harvest DTO in the PisciDespesca namespace that embeds the lot read from the
        // harvest's lot navigation property.
        TypeAdapterConfig<PisciDespesca, Dtos.PisciDespesca.PisciDespescaDto>.NewConfig()
            .Map(dest => dest.PisciLote, src => src.CodLoteNavigation!);

        // Create path for harvests: always active, with RowId generated only when the DTO's is
        // empty.
        TypeAdapterConfig<Dtos.PisciDespesca.CreatePisciDespescaDto, PisciDespesca>.NewConfig()
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId,
                 src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);

        // Harvest DTO back to entity; COD_LOTE sets the lot key CodPisciLoteInt, and as with the
        // other reverse maps Ativo is forced true.
        TypeAdapterConfig<Dtos.Pisicultura.PisciDespescaDto, PisciDespesca>.NewConfig()
            .Map(dest => dest.CodPisciDespesca, src => src.COD_DESPESCA)
            .Map(dest => dest.CodPisciLoteInt, src => src.COD_LOTE)
            .Map(dest => dest.NuPesoFinal, src => src.NU_PESO_FINAL)
            .Map(dest => dest.DatSaida, src => src.DAT_SAIDA)
            .Map(dest => dest.NuAnimaisDespescado, src => src.NU_ANIMAIS_DESPESCADO)
            .Map(dest => dest.FlgKiloPGrama, src => src.FLG_KILO_P_GRAMA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId,
                 src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
    }
}
