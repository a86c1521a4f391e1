/*
 * Renders W-2 records onto an embedded single-form PDF template for viewing or printing. Both
 * entry points share the same first steps. They filter the input to IW_2 items, convert each to
 * FieldData, and group the results into page rows with FillFormsData. Every row is then applied to
 * the template by Generate. The result ends either as an in-memory PDF stream or as files passed
 * to Render for printing.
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
	/// Printer bound to a one-form-per-page template.
	/// </summary>
	[FormType("W-2")]
	[FormYear(2025)]
	[PrintAttribute("5204_LW2D1-2025_Backer_FrVwing.pdf")]
	public class Print_5204_LW2D1_2025_Backer_FrVwing : IPrint, IPhysicalPrint
	{
		/// <summary>
		/// Manifest resource name of the template. If it has no matching embedded resource,
		/// GetManifestResourceStream returns null.
		/// </summary>
		public const string RESOURCE_NAME = "4a721e25-737e-4ac9-ad2b-b3ec58b2c039";
		/// <summary>
		/// With one slot, every form gets its own page, and "#" names receive the suffix 1.
		/// </summary>
		public const int FORMS_PER_PAGE = 1;
		/// <summary>
		/// Keeps only objects whose runtime type implements IW_2; everything else is ignored.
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
			// Only SameRecipientPerPage takes the copy-per-form branch of FillFormsData.
			var dataList = FillFormsData(itemsData, FORMS_PER_PAGE, parameters.FormKind == PrintParameters.FormKindEnum.SameRecipientPerPage, parameters.DefaultData);
			var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(RESOURCE_NAME);


			var gen = new Generate(stream, parameters.IsDraft, parameters.PrintType == PrintParameters.PrintTypeEnum.SingleSided);
			foreach (var line in dataList)
			{
				gen.ApplyDataToPage(line);
			}
			// A temporary file is needed because Generate saves to a path. Its bytes are loaded
			// into a MemoryStream, and the file is deleted before returning.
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


			var gen = new Generate(stream, parameters.IsDraft, parameters.PrintType == PrintParameters.PrintTypeEnum.SingleSided);
			foreach (var line in dataList)
			{
				gen.ApplyDataToPage(line);
			}
			// Filled pages are saved as files for Render, which also receives the pre-printed
			// position and size offsets.
			var files = gen.SaveToFiles();
			var renderer = new Render(files, parameters.PrePrintedOffset, parameters.PrePrintedSizeOffset);
			renderer.PrintPdf();
		}

		/// <summary>
		/// Produces one FieldData list per page. Clones whose names contain "#" get the slot number
		/// appended, so "X#" becomes "X#1" here.
		/// </summary>
		private List<List<FieldData>> FillFormsData(List<List<FieldData>> data, int numberOfFormsPerPage, bool sameRecipientPerPage, List<FieldData> defaultData)
		{
			List<List<FieldData>> tmpData = new List<List<FieldData>>();


			if (sameRecipientPerPage)
			{
				foreach (var form in data)
				{
					var tmpDataRow = new List<FieldData>();
					// Each form fills every slot of its page. With one slot, that is one copy and
					// then the full default list.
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
				// Slot counter for the page being built, starting at 1.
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
						// Adds only default fields whose names end in the slot number, which for
						// slot 1 also includes names ending "11".
						tmpDataRow.AddRange(defaultData.Where(q => q.Name.EndsWith(formNo.ToString())));
					}
					// Closes the page once its last slot is filled. Setting formNo to 0 lets the
					// increment below restart at 1.
					if (formNo >= numberOfFormsPerPage)
					{
						tmpData.Add(tmpDataRow);
						formNo = 0;
						tmpDataRow = new List<FieldData>();
					}
					formNo += 1;
				}
				// Any unfinished page is added at the end.
				if (tmpDataRow.Count > 0)
					tmpData.Add(tmpDataRow);
			}



			return tmpData;
		}
	}
}
