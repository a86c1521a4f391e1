using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Annotations;
using PdfSharp.Pdf.IO;
using PdfSharp.Snippets.Font;

namespace LanviLor
{
	/// <summary>
	/// Fills copies of a one-page PDF template. Each value is drawn as page text inside the
	/// rectangle of the template's form field of the same name, and the copies keep no form fields.
	/// </summary>
	public class Generate
	{
		private readonly PdfDocument _template;
		private readonly bool _isDraft;
		private readonly bool _singleSided;
		/// <summary>
		/// The rectangle of each form field on the template's page, by field name.
		/// </summary>
		private readonly Dictionary<string, PdfRectangle> _fields = new Dictionary<string, PdfRectangle>();
		/// <summary>
		/// The data of each ApplyDataToPage call, one filled page each.
		/// </summary>
		private readonly List<List<FieldData>> _pages = new List<List<FieldData>>();

		static Generate()
		{
			// PDFsharp finds no system fonts on Linux; the fail-safe resolver serves the fonts that
			// ship with the package.
			GlobalFontSettings.FontResolver ??= new FailsafeFontResolver();
		}

		public Generate(Stream template, bool isDraft, bool singleSided)
		{
			_template = PdfReader.Open(template, PdfDocumentOpenMode.Import);
			_isDraft = isDraft;
			_singleSided = singleSided;
			foreach (PdfAnnotation annotation in _template.Pages[0].Annotations)
			{
				string name = annotation.Elements.GetString("/T");
				if (name != "")
					_fields[name] = annotation.Rectangle;
			}
		}

		/// <summary>
		/// Appends one page, a copy of the template's page, with the values whose names are form
		/// fields of the template. Other names are skipped.
		/// </summary>
		public void ApplyDataToPage(List<FieldData> data)
		{
			_pages.Add(data);
		}

		/// <summary>
		/// Writes all pages to one PDF file.
		/// </summary>
		public void Save(string path)
		{
			Build(_pages).Save(path);
		}

		/// <summary>
		/// Writes each ApplyDataToPage call's page, with its blank back when double-sided, to a
		/// temporary PDF file of its own, and returns the paths in order.
		/// </summary>
		public List<string> SaveToFiles()
		{
			var files = new List<string>();
			foreach (var data in _pages)
			{
				var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
				Build(new List<List<FieldData>> { data }).Save(path);
				files.Add(path);
			}
			return files;
		}

		private PdfDocument Build(List<List<FieldData>> pages)
		{
			var document = new PdfDocument();
			foreach (var data in pages)
			{
				PdfPage page = document.AddPage(_template.Pages[0]);
				page.Elements.Remove("/Annots");
				using (XGraphics gfx = XGraphics.FromPdfPage(page))
				{
					if (_isDraft)
					{
						var stamp = new XFont("Arial", 120, XFontStyleEx.Bold);
						gfx.DrawString("DRAFT", stamp, XBrushes.LightGray, new XRect(0, 0, page.Width.Point, page.Height.Point), XStringFormats.Center);
					}
					foreach (var field in data)
					{
						if (_fields.TryGetValue(field.Name, out PdfRectangle rect))
							DrawValue(gfx, field.ToString(), new XRect(rect.X1, page.Height.Point - rect.Y2, rect.Width, rect.Height));
					}
				}
				if (!_singleSided)
				{
					// A blank back keeps the other side of the sheet clean.
					PdfPage back = document.AddPage();
					back.Width = page.Width;
					back.Height = page.Height;
				}
			}
			return document;
		}

		/// <summary>
		/// Draws the text left-aligned in the box, in a smaller font when it would not fit.
		/// </summary>
		private static void DrawValue(XGraphics gfx, string text, XRect box)
		{
			if (text == "")
				return;
			var font = new XFont("Arial", Math.Min(10, box.Height * 0.8));
			double width = gfx.MeasureString(text, font).Width;
			if (width > box.Width - 4)
				font = new XFont("Arial", font.Size * (box.Width - 4) / width);
			box.Inflate(-2, 0);
			gfx.DrawString(text, font, XBrushes.Black, box, XStringFormats.CenterLeft);
		}
	}
}
