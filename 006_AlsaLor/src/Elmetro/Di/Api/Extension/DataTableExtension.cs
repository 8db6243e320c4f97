/*
 * Copies each DataTable row into a new object of the model type. Each column is matched to the
 * writable public property of the same name, and the cell is converted to that property's type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Elmetro.Di.Api.Extension
{
    [Guid("0F3A9C54-7B21-4E6D-A8C2-5D19E4B7F630")]
    public static class DataTableExtension
    {
        /// <summary>
        /// DataTable 의 각 행을 컬럼명과 같은 이름(대소문자 무시)의 속성에 담아 model 리스트로 변환
        /// </summary>
        public static List<T> ToList<T>(DataTable table) where T : class, new()
        {
            List<T> result = new List<T>();
            PropertyInfo[] properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

            foreach (DataRow row in table.Rows)
            {
                T item = new T();
                foreach (PropertyInfo property in properties)
                {
                    // Skips read-only properties, columns the table lacks, and DBNull cells, so
                    // those properties keep the values set by the parameterless constructor.
                    if (!property.CanWrite || !table.Columns.Contains(property.Name) || row[property.Name] == DBNull.Value)
                    {
                        continue;
                    }
                    // Nullable properties convert to their underlying type; for example, an int?
                    // property with cell "5" gets 5. A cell that ChangeType cannot convert throws
                    // and stops the whole list.
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    property.SetValue(item, Convert.ChangeType(row[property.Name], type), null);
                }
                result.Add(item);
            }
            return result;
        }
    }
}
