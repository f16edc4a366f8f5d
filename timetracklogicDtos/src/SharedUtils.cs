using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace time.track.logic.Dtos
{
	/// <summary>
	/// Utilitários partilhados pelos DTOs e pela camada de dados.
	/// </summary>
	public static class SharedUtils
	{
		/// <summary>
		/// A data mínima que a base de dados guarda (1900-01-01).
		/// </summary>
		public static DateTime GetMinimunDate()
		{
			return new DateTime(1900, 1, 1);
		}

		/// <summary>
		/// Cria um <typeparamref name="T"/> e preenche cada propriedade pública com a coluna do mesmo nome, sem distinguir
		/// maiúsculas. Uma propriedade sem coluna, ou com a coluna a NULL, fica com o seu valor por omissão.
		/// </summary>
		/// <param name="convert">Com <see langword="true"/> converte um valor cujo tipo difere do da propriedade
		/// (por exemplo uma data para texto, no formato da cultura atual); com <see langword="false"/> essa propriedade fica com o valor por omissão.</param>
		public static T MapDataRowToObject<T>(DataRow row, bool convert) where T : new()
		{
			var item = new T();
			foreach (var property in typeof(T).GetProperties())
			{
				int index = row.Table.Columns.IndexOf(property.Name);
				if (!property.CanWrite || index < 0 || row.IsNull(index))
				{
					continue;
				}
				object value = row[index];
				Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
				if (type.IsInstanceOfType(value))
				{
					property.SetValue(item, value);
				}
				else if (convert)
				{
					property.SetValue(item, type == typeof(Guid) ? Guid.Parse(value.ToString()) : Convert.ChangeType(value, type, CultureInfo.CurrentCulture));
				}
			}
			return item;
		}

		/// <summary>
		/// Converte cada linha com <see cref="MapDataRowToObject{T}(DataRow, bool)"/>.
		/// </summary>
		public static List<T> MapDataTableToList<T>(DataTable dataTable, bool convert) where T : new()
		{
			var list = new List<T>();
			foreach (DataRow row in dataTable.Rows)
			{
				list.Add(MapDataRowToObject<T>(row, convert));
			}
			return list;
		}
	}
}
