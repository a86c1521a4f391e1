/*
 * Fills an embedded PDF template with W-2 data, either returning the result as a stream or sending
 * it to print. PrintToPDF and Print build the pages the same way. The W-2 items are picked out,
 * each is turned into a FieldData list, and FillFormsData groups those lists into one list per
 * page, which Generate applies to the template. The two methods differ only in what they do with
 * the filled pages.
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
	/// Printer bound to one template, holding one form per page.
	/// </summary>
	[FormType("W-2")]
	[FormYear(2025)]
	[PrintAttribute("W2_Copy1-2025-FrVwing.pdf")]
	public class PrintW2_Copy1_2025_FrVwing : IPrint, IPhysicalPrint
	{
		/// <summary>
		/// Manifest resource name of the template. If no embedded resource has this name,
		/// GetManifestResourceStream returns null.
		/// </summary>
		public const string RESOURCE_NAME = "035bbee5-cc97-4d2e-993e-e5f6c23892c3";
		/// <summary>
		/// Because the value is 1, the grouping branch of FillFormsData closes a page after every
		/// form. Every "#" field therefore ends in 1.
		/// </summary>
		public const int FORMS_PER_PAGE = 1;
		/// <summary>
		/// Objects whose runtime type does not implement IW_2 are dropped without an error.
		/// </summary>
		public List<IW_2> ExtractOperableItems(List<object> objects)
		{
			var type = typeof(IW_2);
			return objects.Where(q => type.IsAssignableFrom(q.GetType())).Select(q => (IW_2)q).ToList();
		}

		/// <summary>
		/// The filled document is saved to a temporary file, read back into memory, and the file is
		/// deleted. The caller gets a stream that does not depend on that file.
		/// </summary>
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
			// SameRecipientPerPage selects the branch that repeats each form on its own page. Any
			// other FormKind packs consecutive forms together.
			var dataList = FillFormsData(itemsData, FORMS_PER_PAGE, parameters.FormKind == PrintParameters.FormKindEnum.SameRecipientPerPage, parameters.DefaultData);
			var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(RESOURCE_NAME);


			// Each row from FillFormsData is one page passed to ApplyDataToPage.
			var gen = new Generate(stream, parameters.IsDraft, parameters.PrintType == PrintParameters.PrintTypeEnum.SingleSided);
			foreach (var line in dataList)
			{
				gen.ApplyDataToPage(line);
			}
			var path = System.IO.Path.GetTempFileName();
			gen.Save(path);

			var ms = new MemoryStream(File.ReadAllBytes(path));
			// Rewinds the stream so the caller reads from the first byte.
			ms.Position = 0;
			File.Delete(path);
			return ms;

		}

		/// <summary>
		/// Builds the same pages as PrintToPDF. It hands them to Render through SaveToFiles, along
		/// with the pre-printed offsets.
		/// </summary>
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
		/// Returns one FieldData list per page. A clone's name that contains "#" gets the slot
		/// number appended, so "X#" in slot 2 becomes "X#2".
		/// </summary>
		private List<List<FieldData>> FillFormsData(List<List<FieldData>> data, int numberOfFormsPerPage, bool sameRecipientPerPage, List<FieldData> defaultData)
		{
			List<List<FieldData>> tmpData = new List<List<FieldData>>();


			// Each form fills every slot of its own page. Here that is one copy, followed by the
			// full default list.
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
							tmpDataRow.AddRange(defaultData);
					}
					tmpData.Add(tmpDataRow);
				}
			}
			else
			{
				// formNo is the slot on the current page, from 1 up to numberOfFormsPerPage.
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
						// Only default fields whose names end in the slot number are added. In
						// slot 1, that includes a name ending "11".
						tmpDataRow.AddRange(defaultData.Where(q => q.Name.EndsWith(formNo.ToString())));
					}
					// Once the last slot is filled, the page is closed. formNo drops to 0 so that
					// the increment below starts the next page at slot 1.
					if (formNo >= numberOfFormsPerPage)
					{
						tmpData.Add(tmpDataRow);
						formNo = 0;
						tmpDataRow = new List<FieldData>();
					}
					formNo += 1;
				}
				// A partly filled last page is still kept.
				if (tmpDataRow.Count > 0)
					tmpData.Add(tmpDataRow);
			}



			return tmpData;
		}
	}
}
