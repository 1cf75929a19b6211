/*
 * Counts how many rows each synchronization table carries in each direction and reports processing
 * progress. SetExportacao and SetImportacao read the public collection properties of a DTO by
 * reflection and key the dictionary by property name. Calling both on one instance merges the
 * export and import counts of a table into one entry. Each InfoSynchronizationItem holds two
 * InfoSynchronization counters from which per-direction and combined percentages are computed.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Synchronization;

public class InfoSynchronizationDictionary : Dictionary<string, InfoSynchronizationItem>
{
    /// <summary>
    /// Totals across all tables and both directions. The constructor always creates both counters
    /// and they are get-only, so the null check never drops an entry.
    /// </summary>
    [DataMember]
    [JsonPropertyName("Quantidade")]
    public int Quantidade => this.Sum(
        s => s.Value.Importados is not null && s.Value.Exportados is not null
            ? s.Value.Importados.Quantidade + s.Value.Exportados.Quantidade
            : 0);

    [DataMember]
    [JsonPropertyName("QuantidadeProcessada")]
    public int QuantidadeProcessada => this.Sum(
        s => s.Value.Importados is not null && s.Value.Exportados is not null
            ? s.Value.Importados.QuantidadeProcessada + s.Value.Exportados.QuantidadeProcessada
            : 0);

    public InfoSynchronizationDictionary() { }

    public InfoSynchronizationDictionary SetExportacao(TabelasParaExportarDto dataToUpload, string IdSynchronization)
    {
        // Every public property is read, so each must hold a collection or null; a null collection
        // counts as zero rows.
        var DataToUploadList = typeof(TabelasParaExportarDto).GetProperties();

        foreach (var item in DataToUploadList)
        {
            var DataUploaded = (IEnumerable<object>?)item.GetValue(dataToUpload);

            var DataCount = DataUploaded?.ToList().Count ?? 0;

            var infoItem = new InfoSynchronizationItem();

            // Only a new entry takes the synchronization id; an existing entry keeps its ROWID and
            // gets only its export count replaced.
            if (!ContainsKey(item.Name))
            {
                infoItem.ROWID = IdSynchronization;
                if (infoItem.Exportados is not null)
                    infoItem.Exportados.Quantidade = DataCount;

                base.Add(item.Name, infoItem);
            }
            else
            {
                if (this[item.Name].Exportados is not null)
                    this[item.Name].Exportados.Quantidade = DataCount;
            }
        }

        return this;
    }

    public InfoSynchronizationDictionary SetImportacao(ResultSynchronizationDto dataToUpload, string IdSynchronization)
    {
        // Takes properties from the runtime type and skips five named members, so only the
        // remaining properties become table entries.
        var DataToUploadList = dataToUpload.GetType().GetProperties().Where(w => w.Name != "UltimaSincronizacao" && w.Name != "Versao" && w.Name != "Users" && w.Name != "RECOMENDACAO" && w.Name != "DATE_SYNC");

        foreach (var item in DataToUploadList)
        {
            var DataUploaded = (IEnumerable<object>?)item.GetValue(dataToUpload);
            var DataCount = DataUploaded?.ToList().Count ?? 0;


            var infoItem = new InfoSynchronizationItem();

            // As in SetExportacao, a repeated key updates only the import count, leaving ROWID and
            // the export count as they were.
            if (!ContainsKey(item.Name))
            {
                infoItem.ROWID = IdSynchronization;
                if (infoItem.Importados is not null)
                    infoItem.Importados.Quantidade = DataCount;

                base.Add(item.Name, infoItem);
            }
            else
            {
                if (this[item.Name].Importados is not null)
                    this[item.Name].Importados.Quantidade = DataCount;
            }
        }

        return this;
    }
}

public class InfoSynchronizationItem
{
    public InfoSynchronizationItem()
    {
        Error = false;
        Grupo = string.Empty;
        this.Exportados = new();
        this.Importados = new();
    }

    [JsonPropertyName("ROWID")]
    public string ROWID { get; set; }

    [JsonPropertyName("Importados")]
    public InfoSynchronization Importados { get; }

    [JsonPropertyName("Exportados")]
    public InfoSynchronization Exportados { get; }


    [JsonPropertyName("Grupo")]
    public string Grupo { get; set; }

    [JsonPropertyName("Entry")]
    public object? Entry { get; set; }

    [JsonPropertyName("Error")]
    public bool Error { get; set; }

    [JsonPropertyName("Message")]
    public string Message { get; set; }

    [JsonPropertyName("PorcentagemGeral")]
    public decimal PorcentagemGeral
    {

        get
        {
            var porcentagem = 0m;

            // A side with zero rows is left out of the percentage rather than dividing by zero.
            if (Importados?.Quantidade > 0)
            {
                porcentagem += (decimal)Importados.QuantidadeProcessada / Importados.Quantidade;
            }

            if (Exportados?.Quantidade > 0)
            {
                porcentagem += (decimal)Exportados.QuantidadeProcessada / Exportados.Quantidade;
            }

            // With both sides present, the two ratios are averaged: 5 of 10 imported (0.5) and 3
            // of 3 exported (1.0) give 1.5 / 2 = 0.75, returned as 75. With one side only, its
            // ratio alone is scaled, so 0.5 gives 50.
            if (Importados?.Quantidade > 0 && Exportados?.Quantidade > 0)
            {
                porcentagem = porcentagem / 2;
            }

            return porcentagem * 100;
        }
    }
}

public class InfoSynchronization
{
    [JsonPropertyName("Quantidade")]
    public int Quantidade { get; set; }

    [JsonPropertyName("QuantidadeProcessada")]
    public int QuantidadeProcessada { get; set; }

    [JsonPropertyName("Porcentagem")]
    public decimal Porcentagem
    {
        get
        {
            // For example, 3 processed of 4 gives 75; a zero quantity returns 0.
            if (Quantidade > 0)
                return (decimal)QuantidadeProcessada / Quantidade * 100;

            return 0;
        }
    }
}
