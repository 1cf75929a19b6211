/*
 * Builds a read-only view of one animal's weighings around a reference date, used to report age
 * and average daily weight gain. DatPesagem is the reference date and Pesagems is the weighing
 * history. The computed weighing properties skip entries with DatExclusao set and compare against
 * DatPesagem, so both values must be set before serializing. Age values run from the birth date to
 * the current Brasília time, not to DatPesagem.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class AnimalGMDReturnDto : BaseDto
{
    [JsonPropertyName("DAT_NASCIMENTO")]
    public DateTime? DatNascimento { get; set; }
    [JsonPropertyName("VLR_PESO_NASCIMENTO")]
    public decimal? VlrPesoNascimento { get; set; }
    [JsonPropertyName("COD_CATEGORIA_ANIMAL")]
    public Guid? CodCategoriaAnimal { get; set; }
    [JsonPropertyName("COD_LOTE_PRODUCAO")]
    public Guid? CodLoteProducao { get; set; }
    [JsonPropertyName("COD_ANIMAL")]
    public int? CodAnimal { get; set; }
    [JsonPropertyName("DSC_IDENTIFICACAO")]
    public string? DscIdentificacao { get; set; }
    [JsonPropertyName("FLG_SEXO")]
    public string? FlgSexo { get; set; }
    [JsonPropertyName("NM_ANIMAL")]
    public string? NmAnimal { get; set; }
    /// <summary>
    /// Falls back to the identification plus a fixed label when the name is null or empty. A null
    /// identification yields just the label.
    /// </summary>
    [JsonPropertyName("NM_ANIMAL_OR_BRINCO")]
    public string NM_ANIMAL_OR_BRINCO
    {
        get
        {
            if (NmAnimal == "" || NmAnimal == null)
                return this.DscIdentificacao + " (Número/Brinco)";
            else
                return this.NmAnimal;
        }
    }
    /// <summary>
    /// Whole years are floor(days / 365), ignoring leap days. For example, 800 days gives 2. A
    /// missing birth date gives 0.
    /// </summary>
    [JsonPropertyName("IDADE_ANOS")]
    public double IDADE_ANOS
    {
        get
        {
            if (IDADE_TIMESPAN == null)
                return 0;

            return Math.Floor(Convert.ToDouble(IDADE_TIMESPAN?.TotalDays) / 365);
        }
    }
    /// <summary>
    /// Total months are rounded up on 30-day months. For example, 800 days gives 27 (26.67 rounded
    /// up), and a single day gives 1.
    /// </summary>
    [JsonPropertyName("IDADE_MESES")]
    public double IDADE_MESES
    {
        get
        {
            if (IDADE_TIMESPAN == null)
                return 0;

            return Math.Ceiling(Convert.ToDouble(IDADE_TIMESPAN?.TotalDays) / 30);
        }
    }
    /// <summary>
    /// Each later check overwrites the earlier ones. With 800 days the text is "2 ano(s)/3 mese(s)"
    /// (27 − 24). Under a year it shows months only. A null birth date makes both parts 0, so the
    /// last branch returns "0 ano(s)".
    /// </summary>
    [JsonPropertyName("IDADE_ANOS_MESES")]
    public string IDADE_ANOS_MESES
    {
        get
        {
            string _IDADE_ANOS_MESES = string.Empty;
            if (IDADE_ANOS > 0)
            {
                _IDADE_ANOS_MESES = IDADE_ANOS.ToString() + " ano(s)/" + (IDADE_MESES - (IDADE_ANOS * 12)).ToString() + " mese(s)";
            }
            if (IDADE_ANOS == 0)
            {
                _IDADE_ANOS_MESES = (IDADE_MESES - (IDADE_ANOS * 12)).ToString() + " mese(s)";
            }
            if (IDADE_MESES == 0)
            {
                _IDADE_ANOS_MESES = IDADE_ANOS.ToString() + " ano(s)";
            }
            return _IDADE_ANOS_MESES;
        }
    }
    /// <summary>
    /// Reference date that every weighing property compares against. It has no JsonPropertyName,
    /// unlike the other serialized members.
    /// </summary>
    public DateTime DatPesagem { get; set; }
    [JsonPropertyName("PESAGEM")]
    public ICollection<PesagemGMDDto>? Pesagems { get; set; }
    /// <summary>
    /// Latest non-deleted weighing strictly before the reference date, so a weighing on the
    /// reference date itself is excluded. Returns null when none qualifies.
    /// </summary>
    [JsonPropertyName("DAT_ULTIMA_PESAGEM")]
    public DateTime? DAT_ULTIMA_PESAGEM
    {
        get
        {
            if (Pesagems == null || Pesagems.Count() == 0)
                return null;
            else
            {
                return Pesagems.Where(w => w.DatPesagem < DatPesagem && w.DatExclusao == null).OrderByDescending(d => d.DatPesagem).FirstOrDefault()?.DatPesagem;
            }
        }
    }

    /// <summary>
    /// The &lt;= test lets the reference-date weighing count as the newest, and Skip(1) returns the
    /// one before it. The Count() &lt; 2 guard also counts deleted entries.
    /// </summary>
    [JsonPropertyName("DAT_PENULTIMA_PESAGEM")]
    public DateTime? DatPenultimaPesagem
    {
        get
        {
            if (Pesagems == null || Pesagems.Count() < 2)
                return null;
            else
            {
                return Pesagems.Where(w => w.DatPesagem <= DatPesagem && w.DatExclusao == null).OrderByDescending(d => d.DatPesagem).Skip(1).FirstOrDefault()?.DatPesagem;
            }

        }
    }
    private TimeSpan? IDADE_TIMESPAN
    {
        get
        {
            // Read first, before the null check, so every call reflects the time at which the
            // property is read.
            DateTime DAT_ATUAL = BrasiliaTime.Now;

            if (DatNascimento == null)
                return null;

            // Dropping the time of day makes the span run from midnight of the birth day to now.
            DateTime _DAT_NASCIMENTO = new DateTime(DatNascimento.Value.Year, DatNascimento.Value.Month, DatNascimento.Value.Day);

            return DAT_ATUAL - _DAT_NASCIMENTO;
        }
    }

    /// <summary>
    /// Gain per day between the two most recent non-deleted weighings before the reference date.
    /// For example, 300 kg followed by 330 kg thirty days later gives 1 per day. Returns null when
    /// fewer than two weighings qualify.
    /// </summary>
    [JsonPropertyName("VLR_ULT_GMD")]
    public decimal? VlrUltGMD
    {
        get
        {
            if (Pesagems == null || Pesagems.Count() < 2)
            {
                return null;
            }
            else
            {
                var ultimaPesagem = Pesagems.Where(w => w.DatPesagem < DatPesagem && w.DatExclusao == null).OrderByDescending(d => d.DatPesagem).FirstOrDefault();

                if (ultimaPesagem == null)
                {
                    return null;
                }
                else
                {
                    var penultimaPesagem = Pesagems.Where(w => w.DatPesagem < ultimaPesagem.DatPesagem && w.DatExclusao == null).OrderByDescending(d => d.DatPesagem).FirstOrDefault();

                    if (penultimaPesagem == null)
                    {
                        return null;
                    }
                    else
                    {
                        // Both filters use a strict <, so the two dates always differ and daysDiff
                        // is positive, never zero.
                        var daysDiff = (ultimaPesagem.DatPesagem - penultimaPesagem.DatPesagem).TotalDays;
                        return (ultimaPesagem.VlrPeso - penultimaPesagem.VlrPeso) / (decimal)daysDiff;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Gain per day from the previous non-deleted weighing to the weighing exactly on the reference
    /// date. The match uses full DateTime equality, including time, so a differing time of day
    /// returns null.
    /// </summary>
    [JsonPropertyName("VLR_GMD_ATUAL")]
    public decimal? VlrGmdAtual
    {
        get
        {
            if (Pesagems == null || Pesagems.Count() == 0)
            {
                return null;
            }
            else
            {
                // Filtra a pesagem da data informada
                var pesagemDoDia = Pesagems.Where(w => w.DatPesagem == DatPesagem && w.DatExclusao == null).FirstOrDefault();

                if (pesagemDoDia == null)
                {
                    return null;
                }
                else
                {
                    // Filtra a pesagem mais recente antes da pesagem do dia
                    var pesagemAnterior = Pesagems
                        .Where(w => w.DatPesagem < pesagemDoDia.DatPesagem && w.DatExclusao == null)
                        .OrderByDescending(d => d.DatPesagem)
                        .FirstOrDefault();

                    if (pesagemAnterior == null)
                    {
                        return null;
                    }
                    else
                    {
                        // Calcula a diferença de peso e a diferença de tempo entre as duas pesagens
                        var daysDiff = (pesagemDoDia.DatPesagem - pesagemAnterior.DatPesagem).TotalDays;
                        // The earlier weighing is strictly before pesagemDoDia, so the divisor is
                        // always greater than zero.
                        return (pesagemDoDia.VlrPeso - pesagemAnterior.VlrPeso) / (decimal)daysDiff;
                    }
                }
            }
        }
    }
}
