/*
 * Fills an embedded two-slot PDF template with W-2 data, returning it either as a PDF stream or as
 * printed output. Both public methods keep only the IW_2 items and convert each one to FieldData.
 * FillFormsData then lays the forms into two slots per page, and each page list is applied to the
 * template through Generate. PrintToPDF gets a single saved PDF back as a stream, while Print
 * hands saved files to Render with the pre-printed offsets.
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
	/// Printer for a template that holds two forms per page.
	/// </summary>
	[FormType("W-2")]
	[FormYear(2025)]
	[PrintAttribute("5202-2025-Output.pdf")]
	public class Print_5202_2025_Output : IPrint, IPhysicalPrint
	{
		/// <summary>
		/// Manifest resource name of the template. If no embedded resource has this name,
		/// GetManifestResourceStream returns null.
		/// </summary>
		public const string RESOURCE_NAME = "dd3fb47b-4396-46c5-8867-9d6b641b0d3c";
		/// <summary>
		/// Two slots per page, so FillFormsData appends 1 or 2 to "#" field names.
		/// </summary>
		public const int FORMS_PER_PAGE = 2;
		/// <summary>
		/// Items that do not implement IW_2 are silently skipped.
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
			// SameRecipientPerPage prints both slots with one form. Any other FormKind fills the
			// slots with consecutive forms.
			var dataList = FillFormsData(itemsData, FORMS_PER_PAGE, parameters.FormKind == PrintParameters.FormKindEnum.SameRecipientPerPage, parameters.DefaultData);
			var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(RESOURCE_NAME);


			var gen = new Generate(stream, parameters.IsDraft, parameters.PrintType == PrintParameters.PrintTypeEnum.SingleSided);
			foreach (var line in dataList)
			{
				gen.ApplyDataToPage(line);
			}
			// The PDF is written to a temporary file, copied into memory, and the file is removed
			// before the stream is returned.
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


			// Each row handed to ApplyDataToPage is one page's data.
			var gen = new Generate(stream, parameters.IsDraft, parameters.PrintType == PrintParameters.PrintTypeEnum.SingleSided);
			foreach (var line in dataList)
			{
				gen.ApplyDataToPage(line);
			}
			var files = gen.SaveToFiles();
			var renderer = new Render(files, parameters.PrePrintedOffset, parameters.PrePrintedSizeOffset);
			renderer.PrintPdf();
		}

		/// <summary>
		/// Returns one FieldData list per page. Each clone's name containing "#" gets its slot
		/// number, so "X#" becomes "X#1" or "X#2".
		/// </summary>
		private List<List<FieldData>> FillFormsData(List<List<FieldData>> data, int numberOfFormsPerPage, bool sameRecipientPerPage, List<FieldData> defaultData)
		{
			List<List<FieldData>> tmpData = new List<List<FieldData>>();


			// Each form is written twice on its own page, in slots 1 and 2. Each slot gets only
			// the default fields whose names end in that slot's number.
			if (sameRecipientPerPage)
			{
				foreach (var form in data)
				{
					var tmpDataRow = new List<FieldData>();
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
							tmpDataRow.AddRange(defaultData.Where(q => q.Name.EndsWith(formNo.ToString())));
					}
					tmpData.Add(tmpDataRow);
				}
			}
			else
			{
				// formNo tracks the slot being filled and runs 1, 2, 1, 2 across the forms.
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
						tmpDataRow.AddRange(defaultData.Where(q => q.Name.EndsWith(formNo.ToString())));
					}
					// Three forms trace as follows. The first goes to slot 1; the second goes to
					// slot 2 and closes page one; the third opens page two at slot 1.
					if (formNo >= numberOfFormsPerPage)
					{
						tmpData.Add(tmpDataRow);
						// Reset to 0 because the increment below turns it into 1 for the next
						// page.
						formNo = 0;
						tmpDataRow = new List<FieldData>();
					}
					formNo += 1;
				}
				// Keeps a final page that has only slot 1 filled, such as the third form in the
				// three-form case.
				if (tmpDataRow.Count > 0)
					tmpData.Add(tmpDataRow);
			}



			return tmpData;
		}
	}
}
