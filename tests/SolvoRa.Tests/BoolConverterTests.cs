using Newtonsoft.Json;
using SolvoRa.Application.Dtos.Grupo;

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
        Assert.Contains("\"ST_ATIVO\":" + (expected ? "1" : "0"), JsonConvert.SerializeObject(dto));
    }
}
