/*
 * Fish batch as returned to clients: its stored fields, its biometry and despesca collections and
 * its species. Summary values are derived from these on each read. The six DAT_BIOMETRIA_n
 * properties read positions 0 to 5 of ULTIMAS_BIOMETRIAS, and TOTAL_ANIMAIS_MORTOS feeds
 * PERC_MORTALIDADE. Nothing is cached, so each derived value reflects the collections as they
 * stand when serialized.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.PisciEspecie;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.PisciLote;

public class PisciLoteDto : BaseReturnDto
{
    [JsonPropertyName("COD_LOTE")] public int? CodPisciLote { get; set; }

    [JsonPropertyName("NM_LOTE")] public string? NmLote { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")] public Guid? CodPropriedade { get; set; }

    [JsonPropertyName("COD_ESPECIE")] public Guid? CodPisciEspecie { get; set; }

    [JsonPropertyName("COD_SISTEMA_PROD")] public Guid? CodPisciSistemaProd { get; set; }

    [JsonPropertyName("NU_ANIMAIS")] public int? NuAnimais { get; set; }

    [JsonPropertyName("NU_PESO_INICIAL")] public decimal? NuPesoInicial { get; set; }

    [JsonPropertyName("NU_PREV_PESO_FINAL")]
    public decimal? NuPrevPesoFinal { get; set; }

    [JsonPropertyName("DAT_ENTRADA")] public DateTime? DatEntrada { get; set; }

    [JsonPropertyName("DAT_PREV_SAIDA")] public DateTime? DatPrevSaida { get; set; }

    [JsonPropertyName("NU_AREA_TOTAL")] public decimal? NuAreaTotal { get; set; }

    [JsonPropertyName("NU_TANQUE_VIVEIRO")]
    public int? NuTanqueViveiro { get; set; }

    [JsonPropertyName("DAT_ENCERRAMENTO_LOTE")]
    public DateTime? DatEncerramentoLote { get; set; }

    [JsonPropertyName("COD_STATUS")] public int CodStatus { get; set; }

    /// <summary>
    /// Both JSON libraries are imported, so each converter attribute is fully qualified. One
    /// converter serves System.Text.Json and the other Newtonsoft.Json, so the flag is converted by
    /// whichever serializer runs.
    /// </summary>
    [JsonPropertyName("FLG_KILO_P_GRAMA")] [System.Text.Json.Serialization.JsonConverter(typeof(ConverterBoolUtilities))] [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))] public bool? FlgKiloPGrama { get; set; }

    [JsonPropertyName("PISCI_BIOMETRIA")] public ICollection<PisciBiometriaDto>? PISCI_BIOMETRIA { get; set; }

    [JsonPropertyName("PISCI_DESPESCA")] public ICollection<PisciDespescaDto>? PISCI_DESPESCA { get; set; }
    [JsonPropertyName("PISCI_ESPECIE")] public PisciEspecieDto? PISCI_ESPECIE { get; set; }

    /// <summary>
    /// Recomputed on each read. With no species, the null name concatenates as empty, so "Tank A"
    /// becomes "Tank A - ".
    /// </summary>
    [JsonPropertyName("NM_LOTE_ESPECIE")] public string? NM_LOTE_ESPECIE => NmLote + " - " + PISCI_ESPECIE?.NM_ESPECIE;
    
    /// <summary>
    /// Private, so neither serializer writes it. It keeps biometries with no exclusion date, newest
    /// first, capped at six to match DAT_BIOMETRIA_0 to _5. A null collection gives an empty list.
    /// The list is rebuilt and re-sorted for every getter that reads it.
    /// </summary>
    private IEnumerable<PisciBiometriaDto> ULTIMAS_BIOMETRIAS =>
        PISCI_BIOMETRIA?.Where(w => !w.DatExclusao.HasValue).OrderByDescending(o => o.DAT_BIOMETRIA).Take(6).ToList() ??
        new List<PisciBiometriaDto>();

    [JsonPropertyName("DAT_BIOMETRIA_0")]
    public DateTime? DAT_BIOMETRIA_0 {
        get
        {
            // When the list is too short for the index, this fresh DTO is used instead, so the
            // getter returns a new PisciBiometriaDto's DAT_BIOMETRIA rather than throwing.
            PisciBiometriaDto? lBiometria = new PisciBiometriaDto();
            PisciBiometriaDto[] listBiometria = ULTIMAS_BIOMETRIAS.ToArray();

            // Index 0 is the newest entry. With dates d1 < d2 < d3, _0 gives d3, _1 gives d2, _2
            // gives d1, and _3 to _5 use the fresh DTO.
            if (listBiometria.Length is > 0)
                lBiometria = listBiometria[0];

            return lBiometria?.DAT_BIOMETRIA;
        }
    }
    [JsonPropertyName("DAT_BIOMETRIA_1")]
    public DateTime? DAT_BIOMETRIA_1 {
        get
        {
            PisciBiometriaDto? lBiometria = new PisciBiometriaDto();
            PisciBiometriaDto[] listBiometria = ULTIMAS_BIOMETRIAS.ToArray();

            if (listBiometria.Length > 1)
                lBiometria = listBiometria[1];

            return lBiometria?.DAT_BIOMETRIA;
        }
    }
    [JsonPropertyName("DAT_BIOMETRIA_2")]
    public DateTime? DAT_BIOMETRIA_2 {
        get
        {
            PisciBiometriaDto? lBiometria = new PisciBiometriaDto();
            PisciBiometriaDto[] listBiometria = ULTIMAS_BIOMETRIAS.ToArray();

            if (listBiometria.Length > 2)
                lBiometria = listBiometria[2];

            return lBiometria?.DAT_BIOMETRIA;
        }
    }
    [JsonPropertyName("DAT_BIOMETRIA_3")]
    public DateTime? DAT_BIOMETRIA_3 {
        get
        {
            PisciBiometriaDto? lBiometria = new PisciBiometriaDto();
            PisciBiometriaDto[] listBiometria = ULTIMAS_BIOMETRIAS.ToArray();

            if (listBiometria.Length > 3)
                lBiometria = listBiometria[3];

            return lBiometria?.DAT_BIOMETRIA;
        }
    }
    [JsonPropertyName("DAT_BIOMETRIA_4")]
    public DateTime? DAT_BIOMETRIA_4 {
        get
        {
            PisciBiometriaDto? lBiometria = new PisciBiometriaDto();
            PisciBiometriaDto[] listBiometria = ULTIMAS_BIOMETRIAS.ToArray();

            if (listBiometria.Length > 4)
                lBiometria = listBiometria[4];

            return lBiometria?.DAT_BIOMETRIA;
        }
    }
    [JsonPropertyName("DAT_BIOMETRIA_5")]
    public DateTime? DAT_BIOMETRIA_5 {
        get
        {
            PisciBiometriaDto? lBiometria = new PisciBiometriaDto();
            PisciBiometriaDto[] listBiometria = ULTIMAS_BIOMETRIAS.ToArray();

            if (listBiometria.Length > 5)
                lBiometria = listBiometria[5];

            return lBiometria?.DAT_BIOMETRIA;
        }
    }

    /// <summary>
    /// Averages GMD_DESPESCA over every entry, excluded or not. The result is null when the
    /// collection is null; for example, entries of 10 and 20 give 15.
    /// </summary>
    [JsonPropertyName("GMD_MEDIO_DESPESCA")]
    public decimal? GMD_MEDIO_DESPESCA
    {
        get
        {
            ICollection<PisciDespescaDto>? despesca = PISCI_DESPESCA;

            if (despesca is null) return null;
            
            return  despesca.Average(a => a.GMD_DESPESCA);
        }
    }

    /// <summary>
    /// Sums NU_ANIMAIS_DESPESCADO over entries with no exclusion date. The result is null when
    /// PISCI_DESPESCA is null; for example, 100 and 50 kept plus 30 excluded gives 150.
    /// </summary>
    [JsonPropertyName("NU_ANIMAIS_DESPESCADOS_LOTE")]
    public int? NU_ANIMAIS_DESPESCADOS_LOTE
    {
        get
        {
            return PISCI_DESPESCA
                ?.Where(w => !w.DatExclusao.HasValue)
                .ToList()
                .Select(s => s.NU_ANIMAIS_DESPESCADO)
                .Sum();
        }
    }

    /// <summary>
    /// Deaths as a fraction of NuAnimais: 5 dead of 200 gives 0.025. A null or non-positive
    /// NuAnimais fails the test and yields zero, which also avoids dividing by zero.
    /// </summary>
    [JsonPropertyName("PERC_MORTALIDADE")]
    public decimal? PERC_MORTALIDADE
    {
        get
        {
            return (NuAnimais > 0) ? ((decimal)TOTAL_ANIMAIS_MORTOS /(decimal)NuAnimais ) : decimal.Zero;
        }

    }

    /// <summary>
    /// Sums deaths over biometries with no exclusion date. The ?? turns a null collection into 0.
    /// </summary>
    [JsonPropertyName("TOTAL_ANIMAIS_MORTOS")]
    
    public int TOTAL_ANIMAIS_MORTOS
    {
        get
        {
            return PISCI_BIOMETRIA
                ?.Where(w => !w.DatExclusao.HasValue)
                .ToList()
                .Select(s => s.NU_ANIMAIS_MORTO)
                .Sum()
                ?? 0;
        }
    }

    /// <summary>
    /// Latest date across biometries and despescas, counting excluded entries too. If both dates
    /// exist, the later one wins and a tie goes to despesca. Otherwise whichever date exists is
    /// returned, or null if neither does.
    /// </summary>
    [JsonPropertyName("ULT_DAT_MOV_BIOMETRIA_DESPESCA")]
    public DateTime? ULT_DAT_MOV_BIOMETRIA_DESPESCA
    {
        get
        {
            DateTime? ultBiometria = PISCI_BIOMETRIA?
                .Select(s => s.DAT_BIOMETRIA)
                .Max();

            DateTime? ultDespesca = PISCI_DESPESCA?
                .Select(s => s.DAT_SAIDA)
                .Max();

            if (ultBiometria != null && ultDespesca != null) 
                return ultBiometria > ultDespesca ? ultBiometria : ultDespesca;

            if(ultDespesca is not null)
                return ultDespesca;
            
            else if(ultBiometria is not null)
                return ultBiometria;
            
            else  return null;
        }
    }
}
