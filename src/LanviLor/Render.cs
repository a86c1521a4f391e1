using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace LanviLor
{
	/// <summary>
	/// Sends PDF files to the default printer with the lp command, moved and scaled to line up
	/// with pre-printed stock.
	/// </summary>
	public class Render
	{
		private readonly List<string> _files;
		private readonly PointF _offset;
		private readonly SizeF _sizeOffset;

		/// <param name="offset">Moves the content, in points: +X right, +Y down.</param>
		/// <param name="sizeOffset">Draws the content this many points wider and taller.</param>
		public Render(List<string> files, PointF offset, SizeF sizeOffset)
		{
			_files = files;
			_offset = offset;
			_sizeOffset = sizeOffset;
		}

		/// <summary>
		/// Prints each file through a moved copy, then removes the file and the copy. Throws with
		/// lp's message when lp fails.
		/// </summary>
		public void PrintPdf()
		{
			foreach (var file in _files)
			{
				var copy = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
				try
				{
					WriteMovedCopy(file, copy);
					SendToPrinter(copy);
				}
				finally
				{
					File.Delete(copy);
				}
				File.Delete(file);
			}
		}

		private void WriteMovedCopy(string file, string copy)
		{
			using (XPdfForm form = XPdfForm.FromFile(file))
			using (var document = new PdfDocument())
			{
				for (int i = 0; i < form.PageCount; i++)
				{
					form.PageIndex = i;
					PdfPage page = document.AddPage();
					page.Width = XUnit.FromPoint(form.PointWidth);
					page.Height = XUnit.FromPoint(form.PointHeight);
					using (XGraphics gfx = XGraphics.FromPdfPage(page))
					{
						gfx.DrawImage(form, _offset.X, _offset.Y, form.PointWidth + _sizeOffset.Width, form.PointHeight + _sizeOffset.Height);
					}
				}
				document.Save(copy);
			}
		}

		private static void SendToPrinter(string file)
		{
			var start = new ProcessStartInfo("lp") { RedirectStandardError = true };
			start.ArgumentList.Add(file);
			using (Process lp = Process.Start(start))
			{
				string error = lp.StandardError.ReadToEnd();
				lp.WaitForExit();
				if (lp.ExitCode != 0)
					throw new Exception("lp failed: " + error.Trim());
			}
		}
	}
}
