using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ElneZo;
using SliQUtilities;
using TalsaRia;

namespace DalnoTra
{
	/// <summary>
	/// The template file chosen for each kind of document, held by the company and by each
	/// customer (a customer's empty name falls back to the company's choice). The names are bare
	/// file names, resolved through the template manager.
	/// </summary>
	public class CTemplateSelection
	{
		// Templates read into forms stay open until RefreshForms.
		private static readonly Dictionary<string, CParentForm> OpenForms = new Dictionary<string, CParentForm>();

		public CTemplateSelection()
		{
			TemplateFileName = CreditNoteTemplateFileName = DeliveryNoteTemplateFileName = QuoteTemplateFileName = StatementTemplateFileName = "";
			BuiltInTemplateName = "";
		}

		/// <summary>The invoice template.</summary>
		public string TemplateFileName { get; set; }
		public string CreditNoteTemplateFileName { get; set; }
		public string DeliveryNoteTemplateFileName { get; set; }
		public string QuoteTemplateFileName { get; set; }
		public string StatementTemplateFileName { get; set; }

		public bool TemplateFilesSet
		{
			get { return TemplateFileName != "" && CreditNoteTemplateFileName != "" && DeliveryNoteTemplateFileName != "" && QuoteTemplateFileName != "" && StatementTemplateFileName != ""; }
		}

		#region The "Template" section of a version 1 file: one built-in set, RTF or not
		public string BuiltInTemplateName { get; private set; }
		public bool UseRtfInvoice { get; private set; }
		public bool UseRtfStatement { get; private set; }

		public bool LoadData(CSimpleXmlElement Element)
		{
			BuiltInTemplateName = Element.GetElement("Name", "");
			UseRtfInvoice = Element.GetElementAsInt("RtfInvoice", 0) == 1;
			UseRtfStatement = Element.GetElementAsInt("RtfStatement", 0) == 1;
			return true;
		}

		/// <summary>Writes the section back into the version 1 file's root (CDataAccess.SaveTo).</summary>
		public void Save(CDataAccess DataAccess)
		{
			CSimpleXmlElement Old = DataAccess.RootElement.FindElementNoCase("Template");
			if (Old != null)
				DataAccess.RootElement.RemoveElement(Old);
			CSimpleXmlElement Element = DataAccess.RootElement.AddChildElement("Template");
			Element.AddChildElement("Name", BuiltInTemplateName);
			Element.AddChildElement("RtfInvoice", UseRtfInvoice ? "1" : "0");
			Element.AddChildElement("RtfStatement", UseRtfStatement ? "1" : "0");
		}
		#endregion

		public bool LoadFromData(CSimpleXmlElement Element)
		{
			TemplateFileName = Element.GetElement("InvoiceTemplate", "");
			CreditNoteTemplateFileName = Element.GetElement("CreditNoteTemplate", "");
			DeliveryNoteTemplateFileName = Element.GetElement("DeliveryNoteTemplate", "");
			QuoteTemplateFileName = Element.GetElement("QuoteTemplate", "");
			StatementTemplateFileName = Element.GetElement("StatementTemplate", "");
			return true;
		}

		public bool AddToData(CSimpleXmlElement Element)
		{
			Element.AddChildElement("InvoiceTemplate", TemplateFileName);
			Element.AddChildElement("CreditNoteTemplate", CreditNoteTemplateFileName);
			Element.AddChildElement("DeliveryNoteTemplate", DeliveryNoteTemplateFileName);
			Element.AddChildElement("QuoteTemplate", QuoteTemplateFileName);
			Element.AddChildElement("StatementTemplate", StatementTemplateFileName);
			return true;
		}

		public bool LoadFromData(DataRow Row)
		{
			TemplateFileName = DataGetterSetters.GetString("InvoiceTemplateFileName", Row);
			CreditNoteTemplateFileName = DataGetterSetters.GetString("CreditNoteTemplateFileName", Row);
			DeliveryNoteTemplateFileName = DataGetterSetters.GetString("DeliveryTemplateFileName", Row);
			QuoteTemplateFileName = DataGetterSetters.GetString("QuoteTemplateFileName", Row);
			StatementTemplateFileName = DataGetterSetters.GetString("StatementTemplateFileName", Row);
			return true;
		}

		public bool AddToData(DataRow Row)
		{
			Row["InvoiceTemplateFileName"] = TemplateFileName;
			Row["CreditNoteTemplateFileName"] = CreditNoteTemplateFileName;
			Row["DeliveryTemplateFileName"] = DeliveryNoteTemplateFileName;
			Row["QuoteTemplateFileName"] = QuoteTemplateFileName;
			Row["StatementTemplateFileName"] = StatementTemplateFileName;
			return true;
		}

		/// <summary>
		/// Each chosen name that is not among the templates there are is replaced by the first
		/// template of its kind.
		/// </summary>
		public void LoadConsistentTemplateSelection(List<string> Templates, CTemplateManager Manager)
		{
			TemplateFileName = Consistent(TemplateFileName, Templates, CTemplateFiles.IsInvoiceFile);
			CreditNoteTemplateFileName = Consistent(CreditNoteTemplateFileName, Templates, CTemplateFiles.IsCreditNoteFile);
			DeliveryNoteTemplateFileName = Consistent(DeliveryNoteTemplateFileName, Templates, CTemplateFiles.IsDeliveryNoteFile);
			QuoteTemplateFileName = Consistent(QuoteTemplateFileName, Templates, CTemplateFiles.IsQuoteFile);
			StatementTemplateFileName = Consistent(StatementTemplateFileName, Templates, CTemplateFiles.IsStatementFile);
		}

		private static string Consistent(string FileName, List<string> Templates, Predicate<string> OfKind)
		{
			List<string> Names = Templates.FindAll(OfKind).ConvertAll(Path.GetFileName);
			if (Names.Exists(Name => Name.Equals(Path.GetFileName(FileName), StringComparison.OrdinalIgnoreCase)) || Names.Count == 0)
				return FileName;
			return Names[0];
		}

		/// <summary>The template as a form, or null when there is none or it cannot be read.</summary>
		public static CParentForm OpenForm(string FileName, CTemplateManager Manager)
		{
			if (string.IsNullOrEmpty(FileName) || Manager == null)
				return null;
			string FullPath = Manager.FullPathOfTemplate(FileName);
			CParentForm Form;
			if (!OpenForms.TryGetValue(FullPath, out Form))
			{
				CSimpleXmlElement Root = File.Exists(FullPath) ? CSimpleXmlParser.ParseXMLFile(FullPath) : null;
				if (Root == null)
					return null;
				Form = new CParentForm();
				Form.LoadData(Root);
				Form.FileName = Path.GetFileName(FileName);
				OpenForms[FullPath] = Form;
			}
			return Form;
		}

		/// <summary>Drops the forms read so far, so changed templates are read again.</summary>
		public void RefreshForms()
		{
			OpenForms.Clear();
		}
	}
}
