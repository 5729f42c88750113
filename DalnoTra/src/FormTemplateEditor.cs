using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TalsaRia;

namespace DalnoTra
{
    /// <summary>
    /// Edits a custom template file: its XML in a text box, written back on OK. The template
    /// selector's Edit... button opens it only where CDataAccess.TemplateEditor is set.
    /// </summary>
    public class FormTemplateEditor : Form
    {
        private TextBox textBoxTemplate = new TextBox { Multiline = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

        private FormTemplateEditor()
        {
            Button Ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button Cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.AddRange(new Control[] { textBoxTemplate, Ok, Cancel });
            AcceptButton = Ok;
            CancelButton = Cancel;
            Size = new Size(700, 600);
        }

        public static DialogResult EditTemplate(CValueServer ValueServer, CDataAccess DataAccess, string FileName, string DataPath, Image Logo, CTemplateFiles TemplateFiles, out string NewFileName, bool DeleteFileIfCancelled)
        {
            NewFileName = FileName;
            string FullPath = DataAccess.TemplateManager.FullPathOfTemplate(FileName);
            using (FormTemplateEditor Editor = new FormTemplateEditor())
            {
                Editor.Text = Path.GetFileName(FullPath);
                Editor.textBoxTemplate.Text = File.ReadAllText(FullPath);
                DialogResult Result = Editor.ShowDialog();
                if (Result == DialogResult.OK)
                    File.WriteAllText(FullPath, Editor.textBoxTemplate.Text);
                else if (DeleteFileIfCancelled)
                    File.Delete(FullPath);
                return Result;
            }
        }
    }
}
