using System;
using System.Data;

namespace Example
{
	/// <summary>
	/// Adiciona dois documents types na base de dados indicada por TIMETRACK_DB, lista-os, muda o nome de um e lista de novo.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			var layer = new DataLayer.DataLayer();
			layer.AddDocumentsType("Contrato");
			layer.AddDocumentsType("Passaporte");
			Print(layer.GetAllDocumentsType());

			DataRow passport = layer.GetAllDocumentsType().Select("name = 'Passaporte'")[0];
			layer.UpdateDocumentsType(passport["iddocumentstype"].ToString(), "Cartão de cidadão");
			Print(layer.GetAllDocumentsType());
		}

		static void Print(DataTable documentsTypes)
		{
			foreach (DataRow row in documentsTypes.Rows)
			{
				Console.WriteLine(row["name"]);
			}
			Console.WriteLine();
		}
	}
}
