/*
 * Turns W-2 records into filled pages of an embedded PDF template, returning them either as a PDF
 * stream or as a print job. Both public methods filter the input to IW_2 items and turn each into
 * FieldData. FillFormsData then builds per-page rows, and each row is applied to the template
 * through Generate. The end step differs: PrintToPDF saves one PDF into memory, while Print saves
 * files for Render.
 */
using LanviLor;
using FireFormInterfaces;
using System.Collections.Generic;
using System.Reflection;
using FireFormInterfaces.Forms2025;
using System.Linq;
using System.IO;
using System;
namespace LanviLor.Forms2025
{
	/// <summary>
	/// Template-bound printer whose slots-per-page count is 0.
	/// </summary>
	[FormType("W-2")]
	[FormYear(2025)]
	[PrintAttribute("5218-W2-2025-Backer.pdf")]
	public class Print_5218_W2_2025_Backer : IPrint, IPhysicalPrint
	{
		/// <summary>
		/// Manifest resource name of the template. If no embedded resource has this name,
		/// GetManifestResourceStream returns null.
		/// </summary>
		public const string RESOURCE_NAME = "2d961c71-d381-4c70-9c5e-2b16f5d38a60";
		/// <summary>
		/// At 0, the grouping branch still closes a page after every form, because formNo &gt;= 0
		/// always holds. The copy branch produces no field copies.
		/// </summary>
		public const int FORMS_PER_PAGE = 0;
		/// <summary>
		/// Non-IW_2 objects are filtered out without error.
		/// </summary>
		public List<IW_2> ExtractOperableItems(List<object> objects)
		{
			var type = typeof(IW_2);
			return objects.Where(q => type.IsAssignableFrom(q.GetType())).Select(q => (IW_2)q).ToList();
		}

		public Stream PrintToPDF(List<object> forms, PrintParameters parameters)
		{
			var items = ExtractOperableItems(forms);
			if (items.Count == 0)
				throw new Exception("No printable forms found");
			var itemsData = new List<List<FieldData>>();
			foreach (var item in items)
			{
				var w2 = item as FireFormData.Forms2025.W_2;
				itemsData.Add(w2.ToFieldData());
			}
			// The FormKind decides which branch of FillFormsData builds the page rows.
			var dataList = FillFormsData(itemsData, FORMS_PER_PAGE, parameters.FormKind == PrintParameters.FormKindEnum.SameRecipientPerPage, parameters.DefaultData);
			var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(RESOURCE_NAME);


			var gen = new Generate(stream, parameters.IsDraft, parameters.PrintType == PrintParameters.PrintTypeEnum.SingleSided);
			foreach (var line in dataList)
			{
				gen.ApplyDataToPage(line);
			}
			// Generate saves to a path, so a temporary file is read back into memory and then
			// deleted.
			var path = System.IO.Path.GetTempFileName();
			gen.Save(path);

			var ms = new MemoryStream(File.ReadAllBytes(path));
			ms.Position = 0;
			File.Delete(path);
			return ms;

		}

		public void Print(List<object> forms, PrintParameters parameters)
		{
			var items = ExtractOperableItems(forms);
			if (items.Count == 0)
				throw new Exception("No printable forms found");
			var itemsData = new List<List<FieldData>>();
			foreach (var item in items)
			{
				var w2 = item as FireFormData.Forms2025.W_2;
				itemsData.Add(w2.ToFieldData());
			}
			var dataList = FillFormsData(itemsData, FORMS_PER_PAGE, parameters.FormKind == PrintParameters.FormKindEnum.SameRecipientPerPage, parameters.DefaultData);
			var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(RESOURCE_NAME);


			// Each row applied by ApplyDataToPage is one page's data.
			var gen = new Generate(stream, parameters.IsDraft, parameters.PrintType == PrintParameters.PrintTypeEnum.SingleSided);
			foreach (var line in dataList)
			{
				gen.ApplyDataToPage(line);
			}
			// Filled pages go to Render as files, along with the pre-printed offsets.
			var files = gen.SaveToFiles();
			var renderer = new Render(files, parameters.PrePrintedOffset, parameters.PrePrintedSizeOffset);
			renderer.PrintPdf();
		}

		/// <summary>
		/// Returns a list of FieldData rows, one per page. Clones whose names contain "#" get the
		/// slot number appended.
		/// </summary>
		private List<List<FieldData>> FillFormsData(List<List<FieldData>> data, int numberOfFormsPerPage, bool sameRecipientPerPage, List<FieldData> defaultData)
		{
			List<List<FieldData>> tmpData = new List<List<FieldData>>();


			if (sameRecipientPerPage)
			{
				foreach (var form in data)
				{
					var tmpDataRow = new List<FieldData>();
					// With numberOfFormsPerPage at 0, this loop does not run. Each form then adds
					// an empty row, with neither fields nor defaults.
					for (var formNo = 1; formNo <= numberOfFormsPerPage; formNo++)
					{
						foreach (var field in form)
						{
							var fieldClone = field.Clone();
							if (fieldClone.Name.Contains("#"))
								fieldClone.Name = fieldClone.Name + formNo.ToString();
							tmpDataRow.Add(fieldClone);
						}
						if (defaultData.Count > 0)
							tmpDataRow.AddRange(defaultData);
					}
					tmpData.Add(tmpDataRow);
				}
			}
			else
			{
				// Slot counter for the grouping branch. Here it is 1 for every form.
				var formNo = 1;
				var tmpDataRow = new List<FieldData>();
				foreach (var form in data)

				{
					foreach (var field in form)
					{
						var fieldClone = field.Clone();
						if (fieldClone.Name.Contains("#"))
							fieldClone.Name = fieldClone.Name + formNo.ToString();
						tmpDataRow.Add(fieldClone);
					}
					if (defaultData.Count > 0)
					{
						// Adds default fields whose names end in the slot number, here "1".
						tmpDataRow.AddRange(defaultData.Where(q => q.Name.EndsWith(formNo.ToString())));
					}
					// True for every form at 0 slots per page. Each form becomes its own page, and
					// formNo returns to 1 after the increment.
					if (formNo >= numberOfFormsPerPage)
					{
						tmpData.Add(tmpDataRow);
						formNo = 0;
						tmpDataRow = new List<FieldData>();
					}
					formNo += 1;
				}
				// Adds a final page only if fields remain after the last flush.
				if (tmpDataRow.Count > 0)
					tmpData.Add(tmpDataRow);
			}



			return tmpData;
		}
	}
}
