using System.Windows.Forms;
using C1.Win.C1SuperTooltip;
namespace App.Drawing
{
	public sealed partial class HelpPanel : UserControl, IDocumentView
	{
		private System.ComponentModel.IContainer components;
		private ItemTree bvchelpTabControl;
		private C1.Win.C1SuperTooltip.C1SuperTooltip toolTip;
		private System.Windows.Forms.PictureBox infoPicture;
		private PageTabs pageTabs;
		private System.Windows.Forms.TabPage helpPage;
		private BlankCell tmpSpecWindow;
		private NodeSelection tmpSpecTextbox;
		private IEditorListener editorListener;
		/// <summary>
		/// Disposing the container also disposes the tooltip, since it was created with this
		/// container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Handlers are attached here, so help events reach this panel only after construction.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpPanel));
			this.toolTip = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
			this.pageTabs = new PageTabs();
			this.helpPage = new TabPage();
			this.bvchelpTabControl = new ItemTree();
			this.infoPicture = new System.Windows.Forms.PictureBox();
			this.pageTabs.SuspendLayout();
			this.helpPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.infoPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 10000;
			this.toolTip.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolTip.IsBalloon = true;
			// 
			// pageTabs
			// 
			this.pageTabs.Controls.Add(this.helpPage);
			this.pageTabs.Location = new System.Drawing.Point(3, 3);
			this.pageTabs.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.pageTabs.SelectedIndex = 0;
			this.pageTabs.Size = new System.Drawing.Size(279, 215);
			this.pageTabs.TabIndex = 126;
			// 
			// helpPage
			// 
			this.helpPage.BackColor = System.Drawing.SystemColors.ControlLight;
			this.helpPage.Controls.Add(this.bvchelpTabControl);
			this.helpPage.Controls.Add(this.infoPicture);
			this.helpPage.Location = new System.Drawing.Point(4, 25);
			this.helpPage.Padding = new System.Windows.Forms.Padding(3);
			this.helpPage.Size = new System.Drawing.Size(271, 186);
			this.helpPage.TabIndex = 0;
			this.helpPage.Text = "Help";
			// 
			// bvchelpTabControl
			// 
			this.bvchelpTabControl.BackColor = System.Drawing.Color.Transparent;
			this.bvchelpTabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bvchelpTabControl.Location = new System.Drawing.Point(6, 34);
			this.bvchelpTabControl.Size = new System.Drawing.Size(244, 135);
			this.bvchelpTabControl.TabIndex = 0;
			this.bvchelpTabControl.HelpHideChanged += new ItemTree.ItemHandler(this.bvchelpTabControl_HelpHideChanged);
			this.bvchelpTabControl.HelpVisibleChanged += new ItemTree.ItemHandler(this.bvchelpTabControl_HelpVisibleChanged);
			// 
			// infoPicture
			// 
			this.infoPicture.Image = DocumentTemplateResources.info_16;
			this.infoPicture.Location = new System.Drawing.Point(6, 6);
			this.infoPicture.Size = new System.Drawing.Size(21, 22);
			this.infoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.infoPicture.TabIndex = 111;
			this.infoPicture.TabStop = false;
			this.toolTip.SetToolTip(this.infoPicture, resources.GetString("edd75cc257fda0b6fc14dd8c59e75b8ea.ToolTip"));
			// 
			// HelpPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pageTabs);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "HelpTabControl";
			this.Size = new System.Drawing.Size(289, 224);
			this.pageTabs.ResumeLayout(false);
			this.helpPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.infoPicture)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
