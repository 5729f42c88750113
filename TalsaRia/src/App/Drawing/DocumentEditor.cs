/*
 * Edits a label's cell through a tabbed control, and lists a folder's files by creation time.
 * DocumentEditor binds a LabelItem's cell to a text box, a spacing panel, a border panel and a
 * background link. It writes edits back to the cell and tells an optional IEditorListener to
 * invalidate during previews and to refresh after committed changes. FileScanner reads one
 * directory's top level into FileEntry objects keyed by creation time.
 */
namespace App.Drawing
{
public sealed class DocumentEditor : System.Windows.Forms.UserControl,IDocumentView
{
private NamedCell cell;
private LabelItem labelItem;
private IEditorListener listener;
private System.ComponentModel.IContainer components;
private ActionPanel actionPanel;
private BorderSettingsPanel borderSettingsPanel;
private System.Windows.Forms.TextBox textBox;
private ActionLink actionLink;
private System.Windows.Forms.Label label;
private C1.Win.C1SuperTooltip.C1SuperTooltip superTooltip;
private System.Windows.Forms.PictureBox textInfoPictureBox;
private System.Windows.Forms.PictureBox borderInfoPictureBox;
private PageTabs pageTabs;
private System.Windows.Forms.TabPage textTabPage;
private System.Windows.Forms.TabPage borderTabPage;
public DocumentEditor()
{
InitializeComponent();
}
/// <summary>
/// Only a LabelItem binds. For any other item the cell is cleared and false is returned, while
/// labelItem keeps its previous value.
/// </summary>
public bool TryBind(DesignItem item){
if(item is LabelItem){labelItem=item as LabelItem;cell=labelItem.GetCell() as NamedCell;
actionPanel.BindSettings(cell.Spacing(),cell.Spacing().GetAlignment(),cell.Border(),cell.Font());
borderSettingsPanel.BindSettings(cell.View().GetFrame().GetWidth(),cell.View().GetFrame().GetColor(),cell.View().GetFrame().GetStyle(),cell.View().GetFrame().GetSides(),cell.View().GetFrame().GetShadow(),cell.View().GetFrame().GetCorners());
actionLink.BindSettings(cell.Background());
// The handler is detached while the cell's text loads, so filling the box does not write the same
// text back and refresh the label.
textBox.TextChanged-=new System.EventHandler(TextBox_TextChanged);textBox.Text=cell.Text2();textBox.TextChanged+=new System.EventHandler(TextBox_TextChanged);
return true;}
cell = null;return false;}
private void TextBox_TextChanged(object sender,System.EventArgs e){
// The listener is invalidated before the cell changes and is refreshed only after the label item
// has redrawn from the new text.
if(listener!=null){listener.Invalidate();}cell.SetText2(textBox.Text);labelItem.Refresh();if(listener!=null){listener.Refresh();}}
public void SetListener(IEditorListener newListener){
listener=newListener;}
/// <summary>
/// Handles the committed-change events of the action panel, border panel and link. Preview events
/// go to the two handlers below, which only invalidate.
/// </summary>
private void OnSettingsChanged(){
labelItem.Refresh();if(listener!=null){listener.Refresh();}}
private void OnActionPanelPreviewChanged(){
if(listener!=null){listener.Invalidate();}}
private void OnBorderPreviewChanged(){
if(listener!=null){listener.Invalidate();}}
protected override void Dispose(bool disposing){
if(disposing&&components!=null)
{components.Dispose();}base.Dispose(disposing);}
private void InitializeComponent()
{
components = new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentEditor));
superTooltip = new C1.Win.C1SuperTooltip.C1SuperTooltip(components);
textInfoPictureBox = new System.Windows.Forms.PictureBox();
borderInfoPictureBox = new System.Windows.Forms.PictureBox();
pageTabs = new PageTabs();
textTabPage = new System.Windows.Forms.TabPage();
textBox = new System.Windows.Forms.TextBox();
actionPanel = new ActionPanel();
label = new System.Windows.Forms.Label();
actionLink = new ActionLink();
borderTabPage = new System.Windows.Forms.TabPage();
borderSettingsPanel = new BorderSettingsPanel();
((System.ComponentModel.ISupportInitialize)(textInfoPictureBox)).BeginInit();
((System.ComponentModel.ISupportInitialize)(borderInfoPictureBox)).BeginInit();pageTabs.SuspendLayout();textTabPage.SuspendLayout();borderTabPage.SuspendLayout();this.SuspendLayout();
superTooltip.AutoPopDelay=10000;
superTooltip.Font=new System.Drawing.Font(LocalStrings.Get(81),8F);superTooltip.IsBalloon=true;
textInfoPictureBox.Image=((System.Drawing.Image)(DocumentTemplateResources.info_16));
textInfoPictureBox.Location=new System.Drawing.Point(6,6);
textInfoPictureBox.Name=LocalStrings.Get(4312);textInfoPictureBox.Size=new System.Drawing.Size(21,22);
textInfoPictureBox.SizeMode=System.Windows.Forms.PictureBoxSizeMode.CenterImage;textInfoPictureBox.TabIndex=112;textInfoPictureBox.TabStop=false;
superTooltip.SetToolTip(textInfoPictureBox,resources.GetString(LocalStrings.Get(4335)));
borderInfoPictureBox.Image=((System.Drawing.Image)(DocumentTemplateResources.info_16));
borderInfoPictureBox.Location=new System.Drawing.Point(6,6);
borderInfoPictureBox.Name=LocalStrings.Get(8591);borderInfoPictureBox.Size=new System.Drawing.Size(21,22);
borderInfoPictureBox.SizeMode=System.Windows.Forms.PictureBoxSizeMode.CenterImage;borderInfoPictureBox.TabIndex=112;borderInfoPictureBox.TabStop=false;
superTooltip.SetToolTip(borderInfoPictureBox,resources.GetString(LocalStrings.Get(8614)));
pageTabs.Controls.Add(textTabPage);pageTabs.Controls.Add(borderTabPage);
pageTabs.Location=new System.Drawing.Point(3,3);
pageTabs.BackgroundColor = System.Drawing.SystemColors.ControlLight;
pageTabs.Name=LocalStrings.Get(1094);pageTabs.SelectedIndex=0;
pageTabs.Size=new System.Drawing.Size(279,330);pageTabs.TabIndex=124;
textTabPage.BackColor=System.Drawing.SystemColors.ControlLight;textTabPage.Controls.Add(textBox);textTabPage.Controls.Add(textInfoPictureBox);
textTabPage.Controls.Add(actionPanel);
textTabPage.Controls.Add(label);
textTabPage.Controls.Add(actionLink);
textTabPage.Location=new System.Drawing.Point(4,25);
textTabPage.Name=LocalStrings.Get(1125);
textTabPage.Padding=new System.Windows.Forms.Padding(3);
textTabPage.Size=new System.Drawing.Size(271,301);textTabPage.TabIndex=0;textTabPage.Text=LocalStrings.Get(113);
textBox.Font=new System.Drawing.Font(LocalStrings.Get(1546),8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));textBox.Location=new System.Drawing.Point(6,34);
textBox.Multiline=true;textBox.Name=LocalStrings.Get(4374);textBox.Size=new System.Drawing.Size(258,91);textBox.TabIndex=0;
actionPanel.BackColor=System.Drawing.Color.Transparent;
actionPanel.Font=new System.Drawing.Font(LocalStrings.Get(1546),8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
actionPanel.Location=new System.Drawing.Point(6,136);actionPanel.Name=LocalStrings.Get(285);
actionPanel.Size=new System.Drawing.Size(244,110);actionPanel.TabIndex=44;
actionPanel.PreviewChanged+=new ActionPanel.PanelActionHandler(OnActionPanelPreviewChanged);actionPanel.Changed+=new ActionPanel.PanelActionHandler(OnSettingsChanged);
label.AutoSize=true;
label.Font=new System.Drawing.Font(LocalStrings.Get(1546),8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
label.Location=new System.Drawing.Point(3,255);
label.Name=LocalStrings.Get(1587);
label.Size=new System.Drawing.Size(104,13);label.TabIndex=45;
label.Text=LocalStrings.Get(4271);
actionLink.BackColor=System.Drawing.Color.Transparent;
actionLink.Location=new System.Drawing.Point(6,271);
actionLink.Name=LocalStrings.Get(4399);
actionLink.Size=new System.Drawing.Size(153,24);actionLink.TabIndex=0;
actionLink.Changed+=new ActionLink.LinkActionHandler(OnSettingsChanged);
borderTabPage.BackColor=System.Drawing.SystemColors.ControlLight;borderTabPage.Controls.Add(borderSettingsPanel);
borderTabPage.Controls.Add(borderInfoPictureBox);
borderTabPage.Location=new System.Drawing.Point(4,25);
borderTabPage.Name=LocalStrings.Get(1496);
borderTabPage.Padding=new System.Windows.Forms.Padding(3);
borderTabPage.Size=new System.Drawing.Size(271,301);borderTabPage.TabIndex=1;borderTabPage.Text=LocalStrings.Get(4450);
borderSettingsPanel.BackColor=System.Drawing.Color.Transparent;
borderSettingsPanel.Font=new System.Drawing.Font(LocalStrings.Get(1546),8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
borderSettingsPanel.Location=new System.Drawing.Point(6,34);borderSettingsPanel.Name=LocalStrings.Get(328);
borderSettingsPanel.Size=new System.Drawing.Size(233,184);borderSettingsPanel.TabIndex=0;
borderSettingsPanel.PreviewChanged+=new BorderSettingsPanel.ChangeHandler(OnBorderPreviewChanged);borderSettingsPanel.Changed+=new BorderSettingsPanel.ChangeHandler(OnSettingsChanged);
this.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
this.BackColor=System.Drawing.SystemColors.ControlLight;this.Controls.Add(pageTabs);
this.Font=new System.Drawing.Font(LocalStrings.Get(81),8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
this.Name=LocalStrings.Get(16126);
this.Size=new System.Drawing.Size(288,336);((System.ComponentModel.ISupportInitialize)(textInfoPictureBox)).EndInit();
((System.ComponentModel.ISupportInitialize)(borderInfoPictureBox)).EndInit();pageTabs.ResumeLayout(false);textTabPage.ResumeLayout(false);
textTabPage.PerformLayout();borderTabPage.ResumeLayout(false);
this.ResumeLayout(false);}}
public sealed class FileEntry
{
private System.DateTime createdAt;
private string path;
public FileEntry()
{
}
public System.DateTime CreatedAt
{
get{return createdAt;}
set{createdAt=value;}}
public string Path
{
get{return path;}
set{path = value;}}}
public delegate void ItemChangedHandler(object sender,ItemEventArgs e);
public delegate void ItemSelectedHandler(object sender,DocumentEventArgs e);
public interface IRectangleRenderer
{
void Render(System.Drawing.RectangleF bounds);}
public interface IEditorListener{void Refresh();void Invalidate();}
public interface IDocumentView{bool TryBind(DesignItem item);void SetListener(IEditorListener listener);}
public sealed class FileScanner
{
public FileScanner(){}
public static System.Collections.Generic.SortedList<System.DateTime,FileEntry> ListFilesByCreation(string directory,string pattern)
{
System.Collections.Generic.SortedList<System.DateTime,FileEntry> files;string[] paths;FileEntry entry,existing;System.Collections.Generic.SortedList<System.DateTime,FileEntry> result;
// Any exception, such as a missing directory, yields null rather than a partial list.
try
{
files = new System.Collections.Generic.SortedList<System.DateTime, FileEntry>();paths = System.IO.Directory.GetFiles(directory,pattern,System.IO.SearchOption.TopDirectoryOnly);
foreach(string filePath in paths){entry = new FileEntry();entry.Path=filePath;entry.CreatedAt=System.IO.File.GetCreationTime(filePath);
// Equal creation times would collide as keys, so each clash moves the entry on by one second.
// Three files created at 10:00:00 get 10:00:00, 10:00:01 and 10:00:02, and the stored CreatedAt
// then differs from the file's own time.
while(files.TryGetValue(entry.CreatedAt,out existing)){entry.CreatedAt=entry.CreatedAt.AddSeconds(1);}
files.Add(entry.CreatedAt,entry);}result = files;}
catch(System.Exception){result = null;}return result;}}
}
