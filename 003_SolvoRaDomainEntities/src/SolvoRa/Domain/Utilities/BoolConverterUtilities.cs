/*
 * Newtonsoft.Json converter for bool that reads the number 1, the string "1" and true or "true" in
 * any case as true, and writes booleans as the numbers 1 or 0. Every other token, including null,
 * 0 and "yes", reads as false. CanConvert matches bool only, so bool? members are not handled by
 * it.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace SolvoRa.Domain.Utilities
{
    public class BoolConverterUtilities : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(bool);
        }

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            if (reader.Value != null)
            {
                var isNumeric = reader.Value.ToString() == "1";
                var isString = reader?.Value?.ToString()?.ToLower() == ("true");

                return isNumeric || isString;
            }

            return false;
        }

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            if (value == null)
                return;

            var boolValue = (bool)value;
            writer.WriteValue(boolValue ? 1 : 0);
        }
    }
}
