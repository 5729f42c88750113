/*
 * Keeps a list of DesignItem wrappers that mirrors the host page's shape list, building one
 * wrapper per model object according to its type. Index 0 of both lists is the front of the
 * z-order. The editing operations (register, remove, paste, move to front or back) change both
 * lists together so they stay in step. Drawing walks the items from last to first, so the front
 * item paints on top. Positions are snapped to the GridPainter grid and kept inside the host page.
 * SetIsUpdating raises the changed event, and most mutating methods call it with true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace App.Drawing
{
	/// <summary>
	/// Owns the items list. The host page, data source and optional renderer come from the
	/// constructor and are used in place.
	/// </summary>
	public sealed class DesignSurface : System.Object
	{
		/// <summary>
		/// Order matters here: gridPainter must exist before SyncHostLayout and
		/// CreateItemsFromModel, because both snap through it. The items field is initialised at
		/// its declaration, so it is ready before items are added. A null host is tolerated,
		/// because both calls skip it.
		/// </summary>
		public DesignSurface(IRectangleRenderer renderer, DiagramPage host, ReportDataSource dataSource) : base()
		{
			this.host = host;
			this.dataSource = dataSource;
			this.renderer = renderer;
			this.gridPainter = new GridPainter(this);
			this.SyncHostLayout();
			this.CreateItemsFromModel();
		}
		
		#region Delegates
		
		public delegate void ChangedHandler();
		
		#endregion
		#region Events
		
		/// <summary>
		/// Raised only from SetIsUpdating. It is private, so outside code subscribes through
		/// AddChangedHandler and RemoveChangedHandler.
		/// </summary>
		private event DesignSurface.ChangedHandler changed;
		#endregion

		#region Properties

        public void AddChangedHandler(DesignSurface.ChangedHandler handler)
        {
            this.changed += handler;
        }

        public void RemoveChangedHandler(DesignSurface.ChangedHandler handler)
        {
            this.changed -= handler;
        }

        public float GetZoom()
        {
        	return this.zoom;
        }

        /// <summary>
        /// Stores the value with no range check and no redraw. The default is 100.
        /// </summary>
        public void SetZoom(float value)
        {
        	this.zoom = value;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Calls Close on each item before clearing the list. The host's shape list is left as it
        /// is, so the models remain on the page.
        /// </summary>
        public void DisposeItems()
        {
            foreach (DesignItem item in this.items)
            {
                item.Close();
            }
            this.items.Clear();
        }

        public ReportOptions GetDocumentView()
        {
            return this.GetDocument().GetOptions();
        }

        public PageSettings GetSelectionInfo()
        {
            return this.GetDocument().CreateSettings();
        }

        /// <summary>
        /// Returns true only when AllowResize is set and either Locked is set or the document's
        /// PageCount is not 1. For example, AllowResize with Locked false and PageCount 1 gives
        /// false, while PageCount 3 gives true. Each call builds fresh settings through
        /// CreateSettings.
        /// </summary>
        public System.Boolean CanEditSelection()
        {
            PageSettings settings = this.GetSelectionInfo();
            if (settings.AllowResize)
            {
                if (settings.Locked || this.GetDocument().PageCount() != 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Converts a page-relative rectangle to host coordinates by adding the host origin before
        /// passing it to the renderer. For example, a rect at (5,5) with origin (20,30) is rendered
        /// at (25,35). RectangleF is a struct, so the caller's value is not changed. Does nothing
        /// when there is no renderer.
        /// </summary>
        public void InvalidateRegion(RectangleF rect)
        {
            if (this.renderer != null)
            {
                PointF pointF = this.GetHost().Origin();
                rect.Offset(pointF.X, this.GetHost().Origin().Y);
                this.renderer.Render(rect);
            }
        }

        public System.Boolean GetIsReadOnly()
        {
        	return this.isReadOnly;
        }

        public void SetIsReadOnly(System.Boolean value)
        {
        	this.isReadOnly = value;
        }

        /// <summary>
        /// Raises changed on every call, even when the value is unchanged.
        /// </summary>
        public void SetIsUpdating(System.Boolean value)
        {
            this.isUpdating = value;
            if (this.changed != null)
            {
                this.changed();
            }
        }
		
        public System.Boolean GetIsUpdating()
        {
            return this.isUpdating;
        }

        /// <summary>
        /// Only selected items are tested, in list order, so the frontmost match wins. With
        /// editModeOnly set, a resize handle is checked before the body, so a handle that sits over
        /// the item's area still reports that handle. Returns null, and a null handle, when nothing
        /// is hit.
        /// </summary>
        public DesignItem HitTest(System.Boolean editModeOnly, System.Single x, System.Single y, out DesignItem.Handle selectedHandle)
        {
            selectedHandle = null;
            foreach (DesignItem item in this.items)
            {
                if (item.IsSelected())
                {
                    if (editModeOnly)
                    {
                        DesignItem.Handle handle = item.FindHandle(x, y);
                        if (handle != null)
                        {
                            selectedHandle = handle;
                            return item;
                        }
                    }
                    if (item.Contains(x, y))
                    {
                        selectedHandle = null;
                        return item;
                    }
                }
            }
            return null;
        }

        public GridPainter FetchRenderer()
        {
        	return this.gridPainter;
        }

        /// <summary>
        /// Restarts the enumeration after each removal, because removing from an ArrayList during
        /// foreach would throw. The loop ends once a full pass finds no selected item. The model is
        /// removed from the host's shape list as well as the item from this list. No changed event
        /// is raised.
        /// </summary>
        public void RemoveMarkedItems()
        {
            System.Boolean flag = true;
            while (flag)
            {
                flag = false;
                foreach (DesignItem item in items)
                {
                    if (item.IsSelected())
                    {
                        host.Shapes().Remove(item.Model());
                        this.items.Remove(item);
                        flag = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Ignores selection and returns the first item in list order containing the point, which
        /// is the frontmost one.
        /// </summary>
        public DesignItem FindItemAt(System.Single x, System.Single y)
        {
            foreach (DesignItem item in this.items)
            {
                if (item.Contains(x, y))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Only items still held by this surface are deselected. A null list does nothing.
        /// </summary>
        public void DeselectItems(System.Collections.ArrayList list)
        {
            if (list != null)
            {
                foreach (DesignItem item in list)
                {
                    if (this.items.Contains(item))
                    {
                        item.SetSelected(false);
                    }
                }
            }
        }

        /// <summary>
        /// Matches by reference. Other selections are left as they are, so this adds to the current
        /// selection.
        /// </summary>
        public void SelectByModel(PageBase obj)
        {
            foreach (DesignItem item in this.items)
            {
                if (item.Model() == obj)
                {
                    item.SetSelected(true);
                }
            }
        }

        public void DeselectAll()
        {
            foreach (DesignItem item in this.items)
            {
                item.SetSelected(false);
            }
        }

        /// <summary>
        /// Same as ApplyModelSelectionQuiet, except that it then calls SetIsUpdating(false), which
        /// raises changed.
        /// </summary>
        public void ApplyModelSelection(IDataNode dataNode, System.Boolean flag)
        {
            host.SaveTo(dataNode, flag);
            this.SetIsUpdating(false);
        }

        public void ApplyModelSelectionQuiet(IDataNode dataNode, System.Boolean flag)
        {
            host.SaveTo(dataNode, flag);
        }

        /// <summary>
        /// Looks up the child node keyed by LocalStrings entry 475. For each selected item, it
        /// saves the item's model into the child keyed by entry 490. Does nothing if either node is
        /// missing or dataNode is null.
        /// </summary>
        public void SyncSelectionFromModel(IDataNode dataNode)
        {
            if (dataNode != null)
            {
                IDataNode riSelectedDataNode = dataNode.GetChildNode(LocalStrings.GetString(475));
                if (riSelectedDataNode != null)
                {
                    for (int index = 0; index < this.items.Count; index++)
                    {
                        DesignItem item = this.items[index] as DesignItem;
                        if (item.IsSelected())
                        {
                            IDataNode childNode = riSelectedDataNode.GetChildNode(LocalStrings.GetString(490));
                            if (childNode != null)
                            {
                                item.Model().Save(childNode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Snaps first, then pushes the view back inside the page. Coordinates are page-relative,
        /// so the bounds are 0 to PageWidth and 0 to PageHeight. The right and bottom edges are
        /// handled before the left and top, so a view larger than the page ends at 0. For example,
        /// width 40, x 80 and page width 100 gives 120 &gt;= 100, so x becomes 60. The comparison
        /// is &gt;=, so a view exactly touching the edge is also set, to the same place. A final
        /// snap aligns the corrected position.
        /// </summary>
        public void ClampToPage(PageView _pntInitialPositions)
        {
            this.FetchRenderer().SnapItemToGrid(ref _pntInitialPositions);
            PointF pointF = this.GetHost().Origin();
            System.Single pageWidth = this.GetHost().PageWidth();
            System.Single pageHeight = this.GetHost().PageHeight();
            PointF location = _pntInitialPositions.Location();
            if (location.X + _pntInitialPositions.Width() >= pageWidth)
            {
                _pntInitialPositions.SetLocation(new PointF(pageWidth - _pntInitialPositions.Width(), _pntInitialPositions.Location().Y));
            }
            if (_pntInitialPositions.Location().Y + _pntInitialPositions.Height() >= pageHeight)
            {
                _pntInitialPositions.SetLocation(new PointF(_pntInitialPositions.Location().X, pageHeight - _pntInitialPositions.Height()));
            }
            if (_pntInitialPositions.Location().X < 0)
            {
                _pntInitialPositions.SetLocation(new PointF(0, _pntInitialPositions.Location().Y));
            }
            if (_pntInitialPositions.Location().Y < 0)
            {
                _pntInitialPositions.SetLocation(new PointF(_pntInitialPositions.Location().X, 0));
            }
            this.FetchRenderer().SnapItemToGrid(ref _pntInitialPositions);
        }
		
        /// <summary>
        /// Loads the shapes found under the node keyed by entry 475 into the host and returns how
        /// many were loaded. Both out flags are set to false first, so they are defined even when
        /// the node is null.
        /// </summary>
        public System.Int32 BringToFront(IDataNode riSelectedDataNode, System.Collections.Generic.List<System.String> stringListOriginalID, System.Collections.Generic.List<System.String> stringListCopyID, out System.Boolean containsGroupColumnsObject, out System.Boolean containsLayoutColumnsObject)
        {
            System.Int32 loadedCount = 0;
            containsGroupColumnsObject = false;
            containsLayoutColumnsObject = false;
            if (riSelectedDataNode != null)
            {
                this.SetIsUpdating(true);
                IDataNode shapesNode = riSelectedDataNode.FindChildNode(LocalStrings.GetString(475));
                if (shapesNode != null)
                {
                    loadedCount = host.LoadShapes(shapesNode, 10f, 10f, stringListOriginalID, stringListCopyID, out containsGroupColumnsObject, out containsLayoutColumnsObject);
                    System.Collections.ArrayList shapes = host.Shapes();
                    // This relies on LoadShapes appending the new shapes at the end of the host
                    // list. For example, a count of 7 with 3 loaded gives firstNew 4. The first
                    // test skips the block if more were reported than exist, and the second skips
                    // it when none were loaded.
                    System.Int32 firstNew = shapes.Count - loadedCount;
                    if (firstNew >= 0)
                    {
                        if (firstNew < shapes.Count)
                        {
                            System.Collections.ArrayList newShapes = new System.Collections.ArrayList();
                            // Collects the new shapes newest first: indices 6, 5, 4 in the
                            // example.
                            for (System.Int32 index = shapes.Count - 1; index >= firstNew; index--)
                            {
                                newShapes.Add(shapes[index]);
                            }
                            // Each new item is clamped to the page and moved to index 0. Because
                            // they are visited newest first, the first loaded shape ends up
                            // frontmost, so items begin with shapes 4, 5, 6.
                            foreach (PageBase model in newShapes)
                            {
                                DesignItem item = this.CreateItem(model);
                                this.ClampToPage(item.Model().View());
                                this.items.Remove(item);
                                this.items.Insert(0, item);
                                host.BringToFront(item.Model());
                            }
                        }
                    }
                }
            }
            return loadedCount;
        }

        /// <summary>
        /// Returns the first n items in front-to-back order. A count larger than the list is
        /// capped, so 5 with 3 items gives 3. Zero or a negative count gives an empty list.
        /// </summary>
        public System.Collections.ArrayList TakeItems(System.Int32 ei_objectCount)
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            if (ei_objectCount > this.items.Count)
            {
                ei_objectCount = this.items.Count;
            }
            for (System.Int32 index = 0; index < ei_objectCount; index++)
            {
                list.Add(this.items[index]);
            }
            return list;
        }

        /// <summary>
        /// Removes the selected items and their models from both lists, then appends them in the
        /// given order, so they move to the back and keep their relative order. Because the
        /// removals finish before any re-add, the list positions are not disturbed mid-way. An item
        /// not already on the surface is added by the final loop.
        /// </summary>
        public void MoveItemsToBack(System.Collections.ArrayList rarrayListSelectedObjects)
        {
            if (rarrayListSelectedObjects != null)
            {
                this.SetIsUpdating(true);
                System.Collections.Generic.List<PageBase> models = new System.Collections.Generic.List<PageBase>();
                foreach (DesignItem item in rarrayListSelectedObjects)
                {
                    this.items.Remove(item);
                    models.Add(item.Model());
                }
                foreach (PageBase model in models)
                {
                    this.host.Shapes().Remove(model);
                }
                foreach (PageBase model in models)
                {
                    this.host.Shapes().Add(model);
                }
                foreach (DesignItem item in rarrayListSelectedObjects)
                {
                    this.items.Add(item);
                }
            }
        }

        /// <summary>
        /// Removes the selection from both lists, then inserts at index 0 while walking backwards,
        /// so the front matches the input order. For example, selection [A,B] inserts B and then A,
        /// giving A, B, then the rest.
        /// </summary>
        public void MoveItemsToFront(System.Collections.ArrayList rarrayListSelectedObjects)
        {
            if (rarrayListSelectedObjects != null)
            {
                this.SetIsUpdating(true);
                System.Collections.Generic.List<PageBase> models = new System.Collections.Generic.List<PageBase>();
                foreach (DesignItem item in rarrayListSelectedObjects)
                {
                    this.items.Remove(item);
                    models.Add(item.Model());
                }
                foreach (PageBase model in models)
                {
                    this.host.Shapes().Remove(model);
                }
                for (System.Int32 index = models.Count - 1; index >= 0; index--)
                {
                    PageBase model = models[index];
                    this.host.Shapes().Insert(0, model);
                }
                for (System.Int32 index = rarrayListSelectedObjects.Count - 1; index >= 0; index--)
                {
                    DesignItem item = rarrayListSelectedObjects[index] as DesignItem;
                    this.items.Insert(0, item);
                }
            }
        }

        /// <summary>
        /// A shallow copy, so the caller can change the returned list without affecting the
        /// surface's order.
        /// </summary>
        public System.Collections.ArrayList GetAllItems()
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            foreach (DesignItem item in this.items)
            {
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// If any item's bounds fully contain the rectangle, only that item is returned and earlier
        /// intersecting items are discarded. For example, a tiny rectangle inside a large item
        /// picks just that item. Otherwise, every intersecting item is returned in front-to-back
        /// order.
        /// </summary>
        public System.Collections.ArrayList FindItemsInRect(System.Drawing.RectangleF rBoundingRectangle)
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            foreach (DesignItem item in this.items)
            {
                System.Drawing.RectangleF bounds = item.Bounds();
                if (bounds.Contains(rBoundingRectangle))
                {
                    list.Clear();
                    list.Add(item);
                    return list;
                }
                if (item.Bounds().IntersectsWith(rBoundingRectangle))
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the same GridPainter as FetchRenderer.
        /// </summary>
        public GridPainter GetRenderer()
        {
        	return this.gridPainter;
        }

        /// <summary>
        /// Appends one item per shape in host order, so item order matches shape order. Shapes of
        /// unrecognised types are skipped, because CreateItem returns null and adds nothing.
        /// </summary>
        private void CreateItemsFromModel()
        {
            if ((this.host != null) && (host.Shapes() != null))
            {
                foreach (PageBase model in host.Shapes())
                {
                    this.CreateItem(model);
                }
            }
        }

        /// <summary>
        /// Uses IsPrimarySelection, not IsSelected, so a surface with selected items can still
        /// return null.
        /// </summary>
        public DesignItem GetFirstSelected()
        {
            foreach (DesignItem item in this.items)
            {
                if (item.IsPrimarySelection())
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Compares names with ==, so the match is case-sensitive, unlike NameExists.
        /// </summary>
        public System.Boolean HasDataColumn(System.String columnName)
        {
            foreach (DesignItem item in items)
            {
                if (item is DataColumnItem)
                {
                    DataColumnItem dataColumnItem = item as DataColumnItem;
                    if (((SampledParameter)dataColumnItem.Model()).Name() == columnName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Chooses the wrapper class from the model's runtime type, and the first matching test
        /// wins. The view is snapped before wrapping. The new item is appended at the end of items,
        /// and callers that want it at the front move it afterwards. An unrecognised type returns
        /// null and adds nothing.
        /// </summary>
        private DesignItem CreateItem(PageBase model)
        {
            if (model is NamedCell)
            {
                NamedCell namedCell = (NamedCell)model;
                PageView _pntInitialPositions = namedCell.View();
                gridPainter.SnapItemToGrid(ref _pntInitialPositions);
                DesignItem item = new LabelItem(this, namedCell);
                items.Add(item);
                return item;
            }
            if (model is DetailCell)
            {
                DetailCell detailCell = (DetailCell)model;
                PageView _pntInitialPositions = detailCell.View();
                gridPainter.SnapItemToGrid(ref _pntInitialPositions);
                DesignItem item = new TextValueItem(this, detailCell);
                items.Add(item);
                return item;
            }
            if (model is TextCell)
            {
                TextCell textCell = (TextCell)model;
                PageView _pntInitialPositions = textCell.View();
                gridPainter.SnapItemToGrid(ref _pntInitialPositions);
                DesignItem item = new RectangleItem(this, textCell);
                items.Add(item);
                return item;
            }
            if (model is LabelCell)
            {
                LabelCell labelCell = (LabelCell)model;
                PageView _pntInitialPositions = labelCell.View();
                gridPainter.SnapItemToGrid(ref _pntInitialPositions);
                DesignItem item = new ImageValueItem(this, labelCell);
                items.Add(item);
                return item;
            }
            if (model is StyledBlock)
            {
                StyledBlock styledBlock = (StyledBlock)model;
                PageView _pntInitialPositions = styledBlock.View();
                gridPainter.SnapItemToGrid(ref _pntInitialPositions);
                DesignItem item = new PictureItem(this, styledBlock);
                items.Add(item);
                return item;
            }
            if (model is ColumnLayout)
            {
                ColumnLayout columnLayout = (ColumnLayout)model;
                PageView _pntInitialPositions = columnLayout.View();
                gridPainter.SnapItemToGrid(ref _pntInitialPositions);
                DesignItem item = new ColumnsItem(this, columnLayout);
                items.Add(item);
                return item;
            }
            if (model is SampledParameter)
            {
                SampledParameter sampledParameter = (SampledParameter)model;
                PageView _pntInitialPositions = sampledParameter.View();
                gridPainter.SnapItemToGrid(ref _pntInitialPositions);
                DesignItem item = new DataColumnItem(this, sampledParameter);
                items.Add(item);
                return item;
            }
            if (model is BlankCell)
            {
                BlankCell blankCell = (BlankCell)model;
                PageView _pntInitialPositions = blankCell.View();
                gridPainter.SnapItemToGrid(ref _pntInitialPositions);
                DesignItem item = new NodeSelection(this, blankCell);
                items.Add(item);
                return item;
            }
            if (model is SpacerCell)
            {
                SpacerCell spacerCell = (SpacerCell)model;
                PageView _pntInitialPositions = spacerCell.View();
                gridPainter.SnapItemToGrid(ref _pntInitialPositions);
                DesignItem item = new HorizontalLineItem(this, spacerCell);
                items.Add(item);
                return item;
            }
            return null;
        }

        /// <summary>
        /// Picks a prefix from the model type. TextCell, StyledBlock and any other type get the
        /// unknown-object prefix. The counter starts at 1 and rises until the name is unused among
        /// this surface's items. For example, if prefix 1 and prefix 2 exist in any letter case,
        /// the result is prefix 3.
        /// </summary>
        public System.String GenerateUniqueName(PageBase rPatientReportObject)
        {
            System.Int32 counter = 1;
            System.String prefix = DocumentTemplateResources.UNKNOWN_OBJECT_NAME_PREFIX;
            if (rPatientReportObject is NamedCell)
            {
                prefix = DocumentTemplateResources.LABEL_NAME_PREFIX;
            }
            else if (rPatientReportObject is BlankCell)
            {
                prefix = DocumentTemplateResources.VERTICAL_LINE_NAME_PREFIX;
            }
            else if (rPatientReportObject is SpacerCell)
            {
                prefix = DocumentTemplateResources.HORIZONTAL_LINE_NAME_PREFIX;
            }
            else if (rPatientReportObject is DetailCell)
            {
                prefix = DocumentTemplateResources.TEXT_VALUE_NAME_PREFIX;
            }
            else if (rPatientReportObject is LabelCell)
            {
                prefix = DocumentTemplateResources.IMAGE_VALUE_NAME_PREFIX;
            }
            else if (rPatientReportObject is ColumnLayout)
            {
                prefix = DocumentTemplateResources.COLUMNS_NAME_PREFIX;
            }
            else if (rPatientReportObject is SampledParameter)
            {
                prefix = DocumentTemplateResources.DATA_COLUMNS_NAME_PREFIX;
            }
            System.String name = prefix + counter.ToString();
            while (NameExists(name))
            {
                counter++;
                name = prefix + counter.ToString();
            }
            return name;
        }

        /// <summary>
        /// Case-insensitive, through ToUpper on both sides. Only models wrapped by current items
        /// are checked, and each must have non-null Text.
        /// </summary>
        public System.Boolean NameExists(System.String name)
        {
            foreach (DesignItem item in this.items)
            {
                PageBase model = item.Model();
                if (model.Text().ToUpper() == name.ToUpper())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Renames the model when its text is blank after trimming or is already used, then wraps
        /// it. Only a recognised model is inserted at the front of the host shapes and of items.
        /// For an unrecognised one, the rename and the changed event still happen, but neither list
        /// changes.
        /// </summary>
        public void RegisterModel(PageBase rPatientReportObject)
        {
            this.SetIsUpdating(true);
            if ((rPatientReportObject.Text().Trim() == "") || (NameExists(rPatientReportObject.Text())))
            {
                rPatientReportObject.SetText(GenerateUniqueName(rPatientReportObject));
            }
            DesignItem item = CreateItem(rPatientReportObject);
            if (item != null)
            {
                this.host.Shapes().Insert(0, rPatientReportObject);
                this.items.Remove(item);
                this.items.Insert(0, item);
            }
        }

        /// <summary>
        /// The back colour is the grid painter's grid colour, so setting it changes the grid's
        /// colour.
        /// </summary>
        public System.Drawing.Color GetBackColor()
        {
        	return this.gridPainter.GridColor();
        }

        public void SetBackColor(System.Drawing.Color value)
        {
        	this.gridPainter.GridColor(value);
        }

        public ReportDataSource GetDocument()
        {
        	return this.dataSource;
        }

        /// <summary>
        /// Rounds the host's origin, width and height to the grid, so later clamping and snapping
        /// line up with the page edges.
        /// </summary>
        public void SyncHostLayout()
        {
            if (host != null)
            {
                host.SetLocation(new PointF(gridPainter.SnapToGrid(host.Origin().X), gridPainter.SnapToGrid(host.Origin().Y)));
                host.SetWidth(gridPainter.SnapToGrid(host.PageWidth()));
                host.SetHeight(gridPainter.SnapToGrid(host.PageHeight()));
            }
        }

        public DiagramPage GetHost()
        {
        	return host;
        }

        /// <summary>
        /// Rebuilds every item from the new host's shapes. isUpdating is reset directly, so no
        /// changed event is raised.
        /// </summary>
        public void SetHost(DiagramPage value)
        {
            host = value;
            this.SyncHostLayout();
            this.items.Clear();
            CreateItemsFromModel();
            this.isUpdating = false;
        }

        /// <summary>
        /// The caption box spans the page width and is 1.1 times the text height tall. Above the
        /// page, it is moved up by one text height. Below the page, it starts at the page bottom.
        /// For example, origin y 50, text height 20 and page height 300 give y 30 above or y 350
        /// below.
        /// </summary>
        private void DrawCaption(Graphics rRenderArea, System.String text, System.Boolean above, ITextStyle rFont, PageTextStyle textStyle)
        {
            Font font = DesignItem.CreateFont(rFont, -2f);
            SolidBrush solidBrush = new SolidBrush(rFont.FillBrush().GetColor());
            SizeF sizeF = rRenderArea.MeasureString(text, font);
            System.Drawing.PointF origin = host.Origin();
            RectangleF captionArea = new RectangleF(origin.X, host.Origin().Y, host.PageWidth(), sizeF.Height * 1.1f);
            if (above)
            {
                captionArea.Y -= sizeF.Height;
            }
            else
            {
                captionArea.Y += host.PageHeight();
            }
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoClip);
            // Left maps to Near and Centre to Center, and every other value falls to Far. NoClip
            // lets longer text run past the box.
            if (textStyle.HorizontalJustification() == JustificationTypes.T_HORIZONTAL_JUSTIFICATION.Left)
            {
                stringFormat.Alignment = StringAlignment.Near;
            }
            else if (textStyle.HorizontalJustification() == JustificationTypes.T_HORIZONTAL_JUSTIFICATION.Centre)
            {
                stringFormat.Alignment = StringAlignment.Center;
            }
            else
            {
                stringFormat.Alignment = StringAlignment.Far;
            }
            // The font and brush are created per call and disposed once drawing is done.
            rRenderArea.DrawString(text, font, solidBrush, captionArea, stringFormat);
            font.Dispose();
            solidBrush.Dispose();
        }

        /// <summary>
        /// Unless forceContent is set, a captioned host shows only the caption from entry 503 below
        /// the page, and the grid and items are skipped.
        /// </summary>
        public void Draw(Graphics rRenderArea, System.Boolean showSelection, System.Boolean forceContent)
        {
            if (!forceContent)
            {
                if (host.IsCaptioned())
                {
                    this.DrawCaption(rRenderArea, LocalStrings.GetString(503), false, host.TextFormat(), new PageTextStyle(host));
                    return;
                }
            }
            this.gridPainter.DrawGrid(rRenderArea);
            // The same fixed 100 by 100 rectangle is passed to every item's Draw.
            RectangleF rectangleF = new RectangleF(0, 0, 100f, 100f);
            // Drawn from the last index to the first, so index 0, the front, paints over the rest.
            for (System.Int32 index = items.Count - 1; index >= 0; index--)
            {
                DesignItem item = items[index] as DesignItem;
                item.Draw(rRenderArea, rectangleF, showSelection);
            }
            if (GetSelectionInfo().AllowResize)
            {
                if (GetDocument() != null)
                {
                    // Like CanEditSelection, but this test uses RowCount greater than 1 rather
                    // than PageCount not equal to 1. Each GetSelectionInfo call builds fresh
                    // settings.
                    System.Boolean showFooter = GetSelectionInfo().AllowResize && (GetSelectionInfo().Locked || GetDocument().RowCount() > 1);
                    if (showFooter)
                    {
                        String s1;
                        // Draws only when the document value for entry 602 is a string. IsBold
                        // places it above the page, otherwise below.
                        if ((s1 = (GetDocument().FindValue(LocalStrings.GetString(602)) as String)) != null)
                        {
                            if (GetSelectionInfo().IsBold)
                            {
                                this.DrawCaption(rRenderArea, s1, true, host.TextFormat(), GetSelectionInfo().Format);
                                return;
                            }
                            this.DrawCaption(rRenderArea, s1, false, host.TextFormat(), GetSelectionInfo().Format);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the items back to front, the same order as drawing.
        /// </summary>
        public void UpdateAllItems()
        {
            for (System.Int32 index = items.Count - 1; index >= 0; index--)
            {
                DesignItem item = items[index] as DesignItem;
                item.Update();
            }
        }

        /// <summary>
        /// Ticks the items front to back in list order.
        /// </summary>
        public void TickItems()
        {
            foreach (DesignItem item in this.items)
            {
                item.Tick();
            }
        }

        #region Representation Invariant

        #region Representation

        /// <summary>
        /// May be null, and the constructor and SyncHostLayout allow for that. Most other methods
        /// use it without a check.
        /// </summary>
        private DiagramPage host;
        private ReportDataSource dataSource;
        private GridPainter gridPainter;
        private System.Boolean isUpdating;
        private System.Boolean isReadOnly;
        /// <summary>
        /// Holds DesignItem objects with index 0 frontmost, kept in the same order as
        /// host.Shapes().
        /// </summary>
        private System.Collections.ArrayList items = new System.Collections.ArrayList();
        /// <summary>
        /// Optional. InvalidateRegion does nothing without it.
        /// </summary>
        private IRectangleRenderer renderer;
        /// <summary>
        /// Only stored and returned here. The default is 100.
        /// </summary>
        private float zoom = 100f;
        #endregion
        #endregion
        #endregion
	}
}
