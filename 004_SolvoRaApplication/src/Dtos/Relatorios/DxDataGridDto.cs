/*
 * Builds a grid description for any class T: the constructor reflects over T's public properties
 * and adds one column per property, skipping those marked NotMapped, while data stays unset for
 * the caller to fill. Each column takes its dataField from the property name, its caption from a
 * Description attribute or else the name, its width from a Width attribute or else "auto", and its
 * dataType from the lowercased type name with digits stripped.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace SolvoRa.Application.Dtos.Relatorios;

public class DxDataGridDto<T> where T : class
{   
    public DxDataGridDto()
    {
        CreateColumns();
    }

    public ICollection<DxDataGridColumnDto> columns { get; set; }

    public ICollection<T> data { get; set; }

    private DxDataGridColumnDto GetDescription(string propertyName)
    {
        PropertyInfo propInfo = typeof(T).GetProperty(propertyName)!;
        DxDataGridColumnDto columnDto = new();

        var rgx = new Regex("[0-9]");
        string dataType = "";
        if (propInfo.PropertyType.IsGenericType)
        {
            // Nullable types are generic, so the type argument is named instead: DateTime? gives
            // "datetime", and int? gives Int32, which loses its digits to become "int".
            dataType = rgx.Replace(propInfo.PropertyType.GenericTypeArguments[0].Name, "").ToLower();
        }
        else
        {
            dataType = rgx.Replace(propInfo.PropertyType.Name, "").ToLower();
        }

        columnDto.dataType = dataType;
        columnDto.dataField = propInfo.Name;
        columnDto.width = "auto";
        
        if (propInfo.GetCustomAttributes(typeof(WidthAttribute), false) is WidthAttribute[] { Length: > 0 } width)
        {
            // Only the first matching Width attribute is used.
            columnDto.width = width[0].Width;
        }
        
        //pega o atributo criado na própria propriedade
        if (propInfo.GetCustomAttributes(typeof(DescriptionAttribute), false) is DescriptionAttribute[] { Length: > 0 } dataTable)
        {
            columnDto.caption = dataTable[0].Description;
        }
        else
        {
            columnDto.caption = propInfo.Name;
        }

        return columnDto;
    }

    private void CreateColumns()
    {
        Type vType = typeof(T);
        
        //Obter o dataField e dataType das propriedades da class
        this.columns = new List<DxDataGridColumnDto>();
        
        foreach (PropertyInfo prop in vType.GetProperties())
        {
            if (Attribute.IsDefined(prop, typeof(NotMappedAttribute)))
            {
                continue;
            }
            
            this.columns.Add(GetDescription(prop.Name));
        }
    }
}
