/*
 * A Windows form with one button that drives Word through COM interop to build a report. The click
 * handler opens a new document from the normal.dot template, types a centered title, and fills the
 * page header with text plus date and time fields. It fills the footer with page-of-pages fields,
 * types five left-aligned subtitle and body pairs, saves to a fixed path and closes Word. All
 * writing goes through the application's Selection, so each helper continues where the previous
 * one left the insertion point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace word_8_7
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Passed for every optional by-reference COM parameter so Word uses its default.
		/// </summary>
		private static object miss = Missing.Value;

		private Button button1;

		private IContainer components = null;

		public Form1()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			button1 = new Button();
			SuspendLayout();
			button1.Location = new Point(104, 180);
			button1.Name = "button1";
			button1.Size = new Size(75, 23);
			button1.TabIndex = 0;
			button1.Text = "button1";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new EventHandler(button1_Click);
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(292, 262);
			Controls.Add(button1);
			Name = "Form1";
			Text = "Form1";
			ResumeLayout(false);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			Microsoft.Office.Interop.Word.Application app = new Microsoft.Office.Interop.Word.ApplicationClass();
			app.Visible = true;
			app.Activate();
			object template = "normal.dot";
			object newTemplate = false;
			object documentType = 0;
			object visible = true;
			// The new document becomes active, so the Selection used by the helpers below points
			// into it.
			Microsoft.Office.Interop.Word.Document doc = app.Documents.Add(ref template, ref newTemplate, ref documentType, ref visible);
			// The title is typed before the header and footer so that it becomes the body's first
			// paragraph.
			WriteTitle(ref app, "第一季度销售报告");
			WriteHeader(ref app, "第一季度销售报告");
			WriteFooter(ref app);
			AddSubTitle(ref app, "销售数据统计");
			WriteText(ref app, "在此写入销售统计数据。");
			AddSubTitle(ref app, "销售数据分析");
			WriteText(ref app, "在此写入对销售统计数据的分析。");
			AddSubTitle(ref app, "销售趋势分析");
			WriteText(ref app, "在此写入销售趋势的分析。");
			AddSubTitle(ref app, "销售配比分析");
			WriteText(ref app, "在此写入销售配比的分析。");
			AddSubTitle(ref app, "总结");
			WriteText(ref app, "本季度销售情况总结。");
			object fileName = "C:\\SaleDocument.doc";
			doc.SaveAs(ref fileName, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss, ref miss);
			// The document was already saved just above, so closing and quitting discard nothing
			// further.
			object saveChanges = false;
			((Microsoft.Office.Interop.Word._Document)doc).Close(ref saveChanges, ref miss, ref miss);
			doc = null;
			GC.Collect();
			((Microsoft.Office.Interop.Word._Application)app).Quit(ref saveChanges, ref miss, ref miss);
		}

		private static void WriteTitle(ref Microsoft.Office.Interop.Word.Application app, string title)
		{
			app.Selection.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
			app.Selection.TypeText(title);
			app.Selection.TypeParagraph();
		}

		/// <summary>
		/// Subtitles are written exactly like body text, left-aligned and with no extra styling.
		/// </summary>
		private static void AddSubTitle(ref Microsoft.Office.Interop.Word.Application app, string subTitle)
		{
			WriteText(ref app, subTitle);
		}

		/// <summary>
		/// Alignment is set before typing, so it applies to the current paragraph, and the
		/// paragraph that TypeParagraph starts keeps it.
		/// </summary>
		private static void WriteText(ref Microsoft.Office.Interop.Word.Application app, string text)
		{
			app.Selection.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
			app.Selection.TypeText(text);
			app.Selection.TypeParagraph();
		}

		private static void WriteHeader(ref Microsoft.Office.Interop.Word.Application app, string header)
		{
			// Moves the Selection into the current page header, so later typing lands there until
			// the view is switched back.
			app.ActiveWindow.ActivePane.View.SeekView = Microsoft.Office.Interop.Word.WdSeekView.wdSeekCurrentPageHeader;
			app.Selection.TypeText(header);
			// Alignment set after typing still applies to the header's first paragraph, since the
			// insertion point is still in it.
			app.Selection.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
			app.Selection.TypeParagraph();
			object dateField = Microsoft.Office.Interop.Word.WdFieldType.wdFieldDate;
			object timeField = Microsoft.Office.Interop.Word.WdFieldType.wdFieldTime;
			// Each field is inserted at the insertion point, giving the date, four spaces, then
			// the time on the second header line.
			app.Selection.Fields.Add(app.Selection.Range, ref dateField, ref miss, ref miss);
			app.Selection.TypeText("    ");
			app.Selection.Fields.Add(app.Selection.Range, ref timeField, ref miss, ref miss);
			app.Selection.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphRight;
			// Without this switch back to the main document, the body text typed later would go
			// into the header.
			app.ActiveWindow.ActivePane.View.SeekView = Microsoft.Office.Interop.Word.WdSeekView.wdSeekMainDocument;
		}

		private static void WriteFooter(ref Microsoft.Office.Interop.Word.Application app)
		{
			app.ActiveWindow.ActivePane.View.SeekView = Microsoft.Office.Interop.Word.WdSeekView.wdSeekCurrentPageFooter;
			object numPagesField = Microsoft.Office.Interop.Word.WdFieldType.wdFieldNumPages;
			object pageField = Microsoft.Office.Interop.Word.WdFieldType.wdFieldPage;
			// Writes the page number, " / ", then the total page count, so page two of five shows
			// "2 / 5".
			app.Selection.Fields.Add(app.Selection.Range, ref pageField, ref miss, ref miss);
			app.Selection.TypeText(" / ");
			app.Selection.Fields.Add(app.Selection.Range, ref numPagesField, ref miss, ref miss);
			app.Selection.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphRight;
			// Returns to the body for the same reason as in WriteHeader.
			app.ActiveWindow.ActivePane.View.SeekView = Microsoft.Office.Interop.Word.WdSeekView.wdSeekMainDocument;
		}
	}
}
