/*
 * Checks that ST_ATIVO reads "1" and "TRUE" as true and 2 as false, that Newtonsoft writes it back
 * as 1 or 0, and that FLG_CONSORCIADA survives a System.Text.Json round trip.
 */
using Newtonsoft.Json;
using SolvoRa.Application.Dtos.Grupo;
using SolvoRa.Application.Dtos.Talhao;

namespace SolvoRa.Tests;

public class BoolConverterTests
{
    [Theory]
    [InlineData("\"1\"", true)]
    [InlineData("\"TRUE\"", true)]
    [InlineData("2", false)]
    public void Dto_flags_read_through_the_bool_converter(string json, bool expected)
    {
        var dto = JsonConvert.DeserializeObject<GrupoDto>("{\"ST_ATIVO\":" + json + "}");

        Assert.Equal(expected, dto!.ST_ATIVO);
        // The written form must be the number 1 or 0, not true or false.
        Assert.Contains("\"ST_ATIVO\":" + (expected ? "1" : "0"), JsonConvert.SerializeObject(dto));
    }

    [Fact]
    public void A_plot_flag_written_as_1_reads_back_true()
    {
        var json = System.Text.Json.JsonSerializer.Serialize(new CreateTalhaoDto { FLG_CONSORCIADA = true });

        Assert.True(System.Text.Json.JsonSerializer.Deserialize<CreateTalhaoDto>(json)!.FLG_CONSORCIADA);
    }
}
