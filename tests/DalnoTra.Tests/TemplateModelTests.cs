using System.Collections.Generic;
using System.Drawing;
using System.IO;
using SliQUtilities;
using TalsaRia;
using Xunit;

namespace DalnoTra.Tests
{
	public class TemplateModelTests
	{
		// A page with one label and one column list, written as a template file holds it.
		private static CSimpleXmlElement TemplateXml()
		{
			CSimpleXmlElement root = new CSimpleXmlElement("Template");
			CSimpleXmlElement page = root.AddChildElement("ParentForm");
			page.AddChildElement("Width", "600");
			CSimpleXmlElement font = page.AddChildElement("Font");
			font.AddChildElement("FontName", "Times New Roman");
			font.AddChildElement("FontSize", "8");
			page.AddChildElement("CustomTemplateOptions").AddChildElement("ShowPageNumbers", "0");
			CSimpleXmlElement objects = page.AddChildElement("FormObjects");

			CSimpleXmlElement label = objects.AddChildElement("FormObject").AddChildElement("LabelObject");
			label.AddChildElement("ObjectName", "Title");
			label.AddChildElement("Text", "INVOICE");
			label.AddChildElement("HorizontalJustification", "Centre");
			label.AddChildElement("PageCondition", "FirstPage");
			label.AddChildElement("Font").AddChildElement("FontSize", "14");
			CSimpleXmlElement region = label.AddChildElement("Region");
			region.AddChildElement("Width", "200.5");
			CSimpleXmlElement position = region.AddChildElement("Position");
			position.AddChildElement("X", "10");
			position.AddChildElement("Y", "20");
			CSimpleXmlElement border = region.AddChildElement("BorderStyle");
			border.AddChildElement("BorderSides", "None");
			border.AddChildElement("FillColor").AddChildElement("Color", "Red");

			CSimpleXmlElement columns = objects.AddChildElement("FormObject").AddChildElement("Columns");
			columns.AddChildElement("ValueName", "Items");
			columns.AddChildElement("Column").AddChildElement("Width", "5");
			columns.AddChildElement("Column").AddChildElement("Width", "120");
			return root;
		}

		private static void AssertTemplate(CParentForm form)
		{
			Assert.Equal(600f, form.Width);
			Assert.Equal(1050f, form.Height);
			Assert.False(form.CustomTemplateOptions.ShowPageNumbers);
			Assert.Equal(2, form.FormObjects.Count);

			CLabel label = Assert.IsType<CLabel>(form.FormObjects[0]);
			Assert.Equal("Title", label.ObjectName);
			Assert.Equal("INVOICE", label.Text);
			Assert.Equal(CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre, label.HorizontalJustification.Justification);
			Assert.Equal(CPageCondition.T_PAGE_CONDITION.FirstPage, label.PageCondition.Condition);
			Assert.Equal(new RectangleF(10, 20, 200.5f, 100), label.Region.Rectangle);
			Assert.Equal(CAttributeBase.T_BORDER_SIDES.None, label.Region.BorderStyle.BorderSides.Sides);
			Assert.Equal(Color.Red, label.Region.BorderStyle.FillColor.Color);
			// Size is the label's own; the name follows the form's font.
			Assert.Equal(14f, label.Font.FontSize);
			Assert.Equal("Times New Roman", label.Font.FontName);

			// Widths below the minimum of 8 are raised; justification defaults to left.
			CColumns columns = Assert.IsType<CColumns>(form.FormObjects[1]);
			Assert.Equal("Items", columns.ValueName);
			Assert.Equal(new[] { 8f, 120f }, columns.ColWidths);
			Assert.Equal(CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left, columns.Justification(1).Justification);
		}

		[Fact]
		public void TemplateLoadsAndSavesBackWithItsValues()
		{
			CParentForm form = new CParentForm();
			form.LoadData(TemplateXml());
			AssertTemplate(form);

			CSimpleXmlElement saved = new CSimpleXmlElement("Template");
			form.SaveData(saved);
			form.SaveData(saved);
			CParentForm reloaded = new CParentForm();
			reloaded.LoadData(saved);
			AssertTemplate(reloaded);
		}

		[Fact]
		public void TemplateFilesAreSortedByDocumentTypeFromBothFolders()
		{
			string standard = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string custom = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(standard);
			Directory.CreateDirectory(custom);
			try
			{
				foreach (string name in new[] { "Plain.inv", "Plain.inr", "Plain.quo", "Plain.cre", "Plain.sta", "notes.txt" })
					File.WriteAllText(Path.Combine(standard, name), "");
				File.WriteAllText(Path.Combine(custom, "Mine.inv"), "");

				CTemplateFiles files = new CTemplateFiles(standard, custom);
				List<string> invoices, creditNotes, deliveryNotes, quotes, statements;
				files.CategorisedFiles(out invoices, out creditNotes, out deliveryNotes, out quotes, out statements);
				Assert.Equal(3, invoices.Count);
				Assert.EndsWith("mine.inv", invoices[2]);
				Assert.Single(statements);
				Assert.Empty(deliveryNotes);
				Assert.False(files.EnoughTemplatesToExecute);

				File.WriteAllText(Path.Combine(custom, "Mine.del"), "");
				files.ReloadTemplateFiles(standard, custom);
				Assert.True(files.EnoughTemplatesToExecute);
				Assert.Equal(new[] { "plain" }, files.TemplateFormNames("x.quo", ""));
			}
			finally
			{
				Directory.Delete(standard, true);
				Directory.Delete(custom, true);
			}
		}
	}
}
