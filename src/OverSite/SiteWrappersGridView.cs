/*
 * Shows sites and their pages as one flat list of rows in a virtual-mode grid, with collapsible
 * parent rows, checkbox columns for enabling and pausing, and optional timing columns. Row i
 * always displays comparableData[i], and dataDictionary maps each item's Data object back to its
 * row, so both must be rebuilt together whenever the list is replaced, reordered or has entries
 * swapped. ConfigureColumns must run before any data is bound, because it assigns the column index
 * fields that every cell handler compares against. TempDataBind loads a list of items, RefreshRows
 * hides rows under collapsed ancestors, and selection is reported through SelectedItemChanged
 * unless selectionSuppressor is set. Checkbox edits rewrite the affected pages, save AppSettings
 * and raise ContentsChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Notifications;
using Text;

namespace OverSite
{
    public class SiteWrappersGridView : BetterGridView
    {
        /// <summary>
        /// The items in display order; row index i reads entry i. Sort and TempDataBind replace the
        /// whole list, while ReplacePage swaps single entries in place.
        /// </summary>
        private List<GridItem> comparableData = new List<GridItem>();
        /// <summary>
        /// Maps an item's Data object to its row index, so a lookup works with any GridItem
        /// wrapping the same Data. Filled with Dictionary.Add, which throws if two items share the
        /// same Data.
        /// </summary>
        private readonly Dictionary<object, int> dataDictionary = new Dictionary<object, int>();
        private ImageList imageListIcons;
        private IContainer components;
        /// <summary>
        /// Values are cast to int and used as indexes into imageListIcons: None is 0 and
        /// SiteWatcher is 1, matching the two image keys set in InitializeComponent.
        /// </summary>
        public enum ImageListIndex
        {
            None,
            SiteWatcher
        }
        /// <summary>
        /// The column index fields hold positions in Columns as assigned by ConfigureColumns, in
        /// the order the columns are added there.
        /// </summary>
        private int iconsColumn;
        private int columnThumbnails;
        private int columnName;
        private int columnEnabled;
        private int columnOrder;
        private int columnStatus;
        /// <summary>
        /// Stays -1 unless ConfigureColumns adds the paused column; every use is also guarded by
        /// ShowPausedCheckboxes.
        /// </summary>
        private int columnPaused = -1;
        /// <summary>
        /// Only read here, through ShowTimingColumns, where it is combined with AdvancedMode.
        /// </summary>
        private bool showTimingColumns = true;
        private int columnDuration = -1;
        private int columnAllowance = -1;
        private int columnTitle;
        private int columnCreated;
        private int columnUpdated;
        /// <summary>
        /// While selectionSuppressor is set, SelectRow and OnSelectionChanged stop reporting the
        /// selected item. valueChangeSuppressor makes OnCellValueChanged ignore changes while it is
        /// set.
        /// </summary>
        private EventSuppressor selectionSuppressor = new EventSuppressor();
        private EventSuppressor valueChangeSuppressor = new EventSuppressor();

        public SiteWrappersGridView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The icon list is loaded from the resource stream and given two keys, one per
        /// ImageListIndex value. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup
        /// so the grid is not laid out half configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteWrappersGridView));

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListIcons
            // 
            this.imageListIcons.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.ImageStreamKey()));
            this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIcons.Images.SetKeyName(0, StringTable.FirstImageKey());
            this.imageListIcons.Images.SetKeyName(1, StringTable.SecondImageKey());
            // 
            // rowHeight
            // 
            this.RowTemplate.Height = 20;
            this.CellPainting += new DataGridViewCellPaintingEventHandler(this.OnCellPainting);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Replaces a checkbox with an empty cell where toggling would have no meaning: the Enabled
        /// cell of a site with no pages, and the Paused cell of any row whose Data is not a Page.
        /// </summary>
        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (this.IsValid(e.RowIndex, e.ColumnIndex))
            {
                var wrapper = comparableData[e.RowIndex];
                var isDisabled = false;
                if (e.ColumnIndex == this.columnEnabled)
                {
                    if (wrapper.Data is SiteNode site)
                    {
                        if (site.Pages.Count() == 0)
                        {
                            isDisabled = true;
                        }
                    }
                }
                else if (ShowPausedCheckboxes && e.ColumnIndex == this.columnPaused && !(wrapper.Data is Page))
                {
                    isDisabled = true;
                }

                if (isDisabled)
                {
                    // Only the background, border and selection background are painted, so no
                    // checkbox glyph appears; setting Handled stops the default painting from
                    // drawing it afterwards.
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Read live from AppSettings each time, unlike the column indexes, which are fixed when
        /// ConfigureColumns runs.
        /// </summary>
        private bool ShowPausedCheckboxes => AppSettings.AdvancedMode;

        private bool ShowTimingColumns => AppSettings.AdvancedMode && this.showTimingColumns;

        private int DefaultColumn => this.columnName;

        /// <summary>
        /// Rebuilds all columns from scratch, so the column indexes depend on AdvancedMode at the
        /// moment of the call. It also subscribes to AppSettings.DataChanged, which
        /// DetachSiteHandlers removes again.
        /// </summary>
        internal void ConfigureColumns()
        {
            this.AllowUserToResizeColumns = true;
            this.HorizontalScrollBar.Visible = false;
            // In virtual mode cells store no values; every displayed value is pulled from
            // comparableData through OnCellValueNeeded.
            this.VirtualMode = true;

            this.Rows.Clear();
            this.Columns.Clear();
            
            // The icons column shows the expand/collapse symbol for rows with children and is
            // excluded from sorting, like the thumbnails column.
            this.iconsColumn = this.AddTextBoxColumn(StringTable.CachedString10());
            this.Columns[this.iconsColumn].Width = 20;
            this.RenameColumn(this.iconsColumn, StringTable.IconsColumnCaption());
            this.SetColumnSortable(this.iconsColumn, false);

            // The thumbnails column is 24 wide and zooms the icon from imageListIcons to fit the
            // cell.
            this.columnThumbnails = this.AddImageColumn(string.Empty, 24, DataGridViewImageCellLayout.Zoom);
            this.SetColumnSortable(this.columnThumbnails, false);

            this.columnName = this.AddTextBoxColumn(StringTable.NameColumnHeader(), 200);
            this.columnEnabled = this.AddCheckBoxColumn(StringTable.EnabledColumnHeader(), 60, true);
            this.RenameColumn(this.columnEnabled, StringTable.EnabledColumnCaption());
            this.columnOrder = this.AddTextBoxColumn(StringTable.OrderColumnHeader(), 60, StringTable.OrderColumnToolTip(), DataGridViewContentAlignment.MiddleCenter);
            this.columnStatus = this.AddTextBoxColumn(StringTable.StatusColumnHeader(), 40, StringTable.StatusToolTipFirstLine() + Environment.NewLine + StringTable.StatusToolTipSecondLine() + Environment.NewLine + StringTable.StatusToolTipThirdLine());
            this.Columns[this.columnStatus].MinimumWidth = 20;

            // Optional columns are added between Status and Title, so Title, Created and Updated
            // get higher indexes when advanced mode is on.
            if (this.ShowPausedCheckboxes)
            {
                this.columnPaused = this.AddCheckBoxColumn(StringTable.PausedColumnHeader(), 60, StringTable.PausedColumnToolTip(), true);
                this.Columns[this.columnPaused].MinimumWidth = 20;
            }
            
            if (this.ShowTimingColumns)
            {
                this.columnDuration = this.AddTextBoxColumn(StringTable.DurationColumnHeader(), 60, StringTable.DurationColumnToolTip());
                this.columnAllowance = this.AddTextBoxColumn(StringTable.AllowanceColumnHeader(), 60, StringTable.AllowanceColumnToolTip());
            }
            this.columnTitle = this.AddTextBoxColumn(StringTable.TitleColumnHeader(), 200, StringTable.TitleColumnToolTip());
            this.Columns[this.columnTitle].MinimumWidth = 100;
            this.columnCreated = this.AddTextBoxColumn(StringTable.CreatedColumnHeader(), 200, StringTable.CreatedColumnToolTip());
            this.columnUpdated = this.AddTextBoxColumn(StringTable.UpdatedColumnHeader(), 200, StringTable.UpdatedColumnToolTip());

            this.UpdateEditorColumn(this.columnTitle);

            AppSettings.DataChanged += new EventHandler<DataChangedEventArgs>(this.OnDataChanged);
        }
        
        /// <summary>
        /// Enables or disables all pages of all sites.
        /// </summary>
        internal void SetAllChecked(bool selected)
        {
            // The current item and column are captured before ShowAll rebinds the grid, because
            // rebinding replaces the list and resets the selection to the first row.
            GridItem current = this.GetCurrentItem();
            int curCellIndex = CurrentCell != null ? ( CurrentCell.ColumnIndex ) : -1;

            // Every page of every site is set to the same value, then the grid is rebuilt from
            // AppSettings so the checkboxes reflect the change.
            foreach (SiteNode site in AppSettings.Sites)
            {
                foreach (Page page in site.GetPages(true).Pages)
                {
                    page.Enabled = selected;
                }
            }
            
            this.ShowAll(true);

            if (current != null)
            {
                // The earlier item is found again by site name, or by page title plus parent name,
                // rather than by the item object, and its row is reselected in the saved column.
                this.SelectEquivalentItem(current, curCellIndex);
            }
        }

        private void OnDataChanged(object sender, DataChangedEventArgs e)
        {
            // Handled by applying the Enabled flag from the event to all pages, with the work
            // passed to Dialogs.InvokeOnUi together with this control.
            Dialogs.InvokeOnUi(this, () =>
            {
                this.SetAllChecked(e.Enabled);
            });
        }

        /// <summary>
        /// Repaints the row of an item, and optionally the rows of its children.
        /// </summary>
        internal void RefreshItem(GridItem item, bool recursive)
        {
            // A row index of -1 means the item's Data is not in dataDictionary; then nothing is
            // repainted, not even the children.
            var rowIndex = this.RowIndexForData(item);
            
            if (rowIndex >= 0)
            {
                this.InvalidateRow(rowIndex);

                if (recursive)
                {
                    // Children are repainted one level deep only, because the recursive call
                    // passes false.
                    foreach (GridItem child in item.Children())
                    {
                        this.RefreshItem(child, false);
                    }
                }
            }
        }

        /// <summary>
        /// Sorts the rows by the clicked column and keeps the same item current. The icons and
        /// thumbnails columns never sort, and drawing is suspended so the grid does not repaint
        /// between the new order and the restored selection.
        /// </summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);

            if (e.ColumnIndex == this.iconsColumn || e.ColumnIndex == this.columnThumbnails)
            {
                return;
            }
            
            SuspendGridDrawing();

            GridItem current = null;
            int curCellIndex = -1;

            // The current item is taken from comparableData before sorting replaces the list; a
            // row index outside the list leaves current null and curCellIndex -1.
            if (this.CurrentRow != null)
            {
                if (this.CurrentRow.Index > -1)
                {
                    if (this.CurrentRow.Index < this.comparableData.Count)
                    {
                        current = this.comparableData[CurrentRow.Index];
                        curCellIndex = this.CurrentCell.ColumnIndex;
                    }
                }
            }

            // The flipped sortParams.descendingOrder is what Sort reads to choose the direction.
            ReverseColumnSortParams(e.ColumnIndex);

            if (e.ColumnIndex == this.columnName)
            {
                this.Sort(x => x.Name);
            }
            else if (e.ColumnIndex == this.columnEnabled)
            {
                // Most keys are strings with the name appended after StringTable.SortKeySeparator,
                // so equal values fall back to name order; for example, two enabled rows compare
                // as "True" plus separator plus each name.
                this.Sort(x => x.Enabled.ToString() + StringTable.SortKeySeparator() + x.Name);
            }
            else if (e.ColumnIndex == this.columnOrder)
            {
                this.Sort(x => x.Order + StringTable.SortKeySeparator() + x.Name);
            }
            else if (e.ColumnIndex == this.columnStatus)
            {
                this.Sort(x => x.Watcher.Status + StringTable.SortKeySeparator() + x.Name);
            }
            else if (this.ShowPausedCheckboxes && e.ColumnIndex == this.columnPaused)
            {
                this.Sort(x => x.Paused.ToString() + StringTable.SortKeySeparator() + x.Name);
            }
            else if (this.ShowTimingColumns && e.ColumnIndex == this.columnDuration)
            {
                // The timing columns sort on the Timing values alone, with no name added.
                this.Sort(x => x.Watcher.Timing.Duration);
            }
            else if (this.ShowTimingColumns && e.ColumnIndex == this.columnAllowance)
            {
                this.Sort(x => x.Watcher.Timing.Allowance);
            }
            else if (e.ColumnIndex == this.columnTitle)
            {
                this.Sort(x => x.Title + StringTable.SortKeySeparator() + x.Name);
            }
            else if (e.ColumnIndex == this.columnCreated)
            {
                this.Sort(x => x.Created + StringTable.SortKeySeparator() + x.Name);
            }
            else if (e.ColumnIndex == this.columnUpdated)
            {
                this.Sort(x => x.Updated + StringTable.SortKeySeparator() + x.Name);
            }
            else
            {
                // An unhandled column leaves the order unchanged, so only drawing is resumed.
                ResumeGridDrawing(false);
                return;
            }
            
            // Reapplies visibility for the new row order without restoring the current cell or
            // moving the selection to an ancestor.
            this.RefreshRows(false, false);

            if (current != null)
            {
                // The row is found through the rebuilt dataDictionary, so the same Data is
                // reselected at its new position.
                if (this.dataDictionary.ContainsKey(current.Data))
                {
                    int index = this.dataDictionary[current.Data];
                    
                    // Suppression keeps SelectRow from reporting a selection change for an item
                    // that was already selected.
                    this.selectionSuppressor.Suppressed = true;
                    
                    this.SelectRow(index, curCellIndex);

                    this.selectionSuppressor.Suppressed = false;
                }
            }
            
            ResumeGridDrawing(false);
        }

        /// <summary>
        /// Replaces the list with items sorted by the given key, ascending when
        /// sortParams.descendingOrder is false. The row count is unchanged, and because the grid is
        /// virtual the rows show the new order once repainted; the dictionary is rebuilt to match
        /// the new positions.
        /// </summary>
        void Sort<T0>(Func<GridItem, T0> sort)
        {
            this.comparableData = AppSettings.GetSortedItems(sort, !this.sortParams.descendingOrder).ToList();
            this.RefreshDictionary();
        }

        /// <summary>
        /// The handler is removed using a new delegate to the same method and target, which matches
        /// the one added in ConfigureColumns. Selection is left suppressed afterwards, so no
        /// further selection is reported.
        /// </summary>
        internal void DetachSiteHandlers()
        {
            AppSettings.DataChanged -= new EventHandler<DataChangedEventArgs>(this.OnDataChanged);
            this.selectionSuppressor.Suppressed = true;
        }

        /// <summary>
        /// Row validity
        /// </summary>
        bool IsValid(int row, int column)
        {
            // True only when the cell is inside the grid and the row has an item, so header cells
            // with index -1 and rows beyond comparableData are rejected.
            return row < Rows.Count && row >= 0 && column < Columns.Count && column >= 0 && this.comparableData != null && row < this.comparableData.Count;
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            if (IsValid(e.RowIndex, e.ColumnIndex))
            {
                // The item comes from the current row rather than from e.RowIndex. A double click
                // on Status raises StatusActivated; any other column raises EditRequested.
                var data = GetCurrentItem();

                if (data != null)
                {

                    if (e.ColumnIndex == this.columnStatus)
                    {
                        this.ActivateStatus(data);
                    }
                    else
                    {
                        this.EditWrapper(data);
                    }
                }
            }
        }

        internal event EventHandler<ItemEventArgs> EditRequested;

        private void OnEditRequested(ItemEventArgs e)
        {
            this.EditRequested?.Invoke(this, e);
        }

        void EditWrapper(GridItem e)
        {
            this.OnEditRequested(new ItemEventArgs(e));
        }

        internal event EventHandler<ItemEventArgs> StatusActivated;

        private void OnStatusActivated(ItemEventArgs e)
        {
            this.StatusActivated?.Invoke(this, e);
        }

        private void ActivateStatus(GridItem e)
        {
            this.OnStatusActivated(new ItemEventArgs(e));
        }

        protected override void OnCellToolTipTextNeeded(DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (!this.IsValid(e.RowIndex, e.ColumnIndex))
            {
                return;
            }
            // Tooltips are set only for the icons, name, thumbnails, created and updated columns;
            // other columns keep whatever the event arguments already hold.
            var wrapper = this.comparableData[e.RowIndex];

            if (e.ColumnIndex == this.iconsColumn)
            {
                if (wrapper.Data is SiteNode)
                {
                    // For a site row the icons cell tooltip includes its child count, formatted
                    // through AddressMatcher.Format with the word from StringTable.
                    e.ToolTipText = StringTable.ChildrenToolTipPrefix() + AddressMatcher.Format(StringTable.ChildrenToolTipWord(), wrapper.ChildCount) + StringTable.CachedString100();
                }
            }
            else if (e.ColumnIndex == this.columnName)
            {
                // For a site row this shows its own name; for a page row it shows the name of its
                // site.
                if (wrapper.Site != null)
                {
                    e.ToolTipText = StringTable.SiteToolTipPrefix() + wrapper.Site.Name;
                }
            }
            else if (e.ColumnIndex == this.columnThumbnails)
            {
                if (wrapper.Data is SiteNode)
                {
                    e.ToolTipText = StringTable.ThumbnailToolTip();
                }
            }
            else if (e.ColumnIndex == this.columnCreated)
            {
                e.ToolTipText = DateFormatter.Format(wrapper.Created);
            }
            else if (e.ColumnIndex == this.columnUpdated)
            {
                e.ToolTipText = DateFormatter.Format(wrapper.Updated);
            }
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (!this.IsValid(e.RowIndex, e.ColumnIndex))
            {
                return;
            }
            // Each column returns as soon as its value is set; a column that matches no case
            // leaves e.Value unset.
            var wrapper = this.comparableData[e.RowIndex];

            if (e.ColumnIndex == this.iconsColumn)
            {
                // A row without children shows the same text that captions the icons column, so it
                // has no expand symbol.
                if (wrapper.ChildCount <= 0)
                {
                    e.Value = StringTable.CachedString10();
                    return;
                }

                var collapsed = !this.IsExpanded(wrapper);
                e.Value = collapsed ? StringTable.CollapsedSymbol() : StringTable.CachedString12();

                return;
            }
            
            if (e.ColumnIndex == columnThumbnails)
            {
                // Site rows get the SiteWatcher image and every other row gets the None image,
                // both looked up by their enum value as an index.
                e.Value = this.imageListIcons.Images[(int)(wrapper.Data is SiteNode ? ImageListIndex.SiteWatcher : ImageListIndex.None)];
                return;
            }

            if (e.ColumnIndex == columnName)
            {
                e.Value = wrapper.Name;
                return;
            }
            
            if (e.ColumnIndex == columnEnabled)
            {
                e.Value = wrapper.Enabled;
                return;
            }
            
            if (e.ColumnIndex == columnOrder)
            {
                var order = wrapper.Order;
                // A negative order is shown as an empty cell, while an order of 0 or more is shown
                // as its number.
                e.Value = order >= 0 ? order.ToString() : string.Empty;
                return;
            }

            if (e.ColumnIndex == columnStatus)
            {
                // The Status and timing cells read wrapper.Watcher, so each item shown there must
                // have a Watcher.
                e.Value = EnumFormatter.Format(wrapper.Watcher.Status);
                return;
            }
            
            if (ShowPausedCheckboxes && e.ColumnIndex == columnPaused)
            {
                e.Value = wrapper.Paused;
                return;
            }

            if (ShowTimingColumns && e.ColumnIndex == columnDuration)
            {
                e.Value = DurationFormatter.Format(wrapper.Watcher.Timing.Duration);
                return;
            }

            if (ShowTimingColumns && e.ColumnIndex == columnAllowance)
            {
                e.Value = DurationFormatter.Format(wrapper.Watcher.Timing.Allowance);
                return;
            }
            
            if (e.ColumnIndex == columnTitle)
            {
                e.Value = wrapper.Title;
                return;
            }

            if (e.ColumnIndex == columnCreated)
            {
                e.Value = wrapper.CreatedText;
                return;
            }

            if (e.ColumnIndex == columnUpdated)
            {
                e.Value = wrapper.UpdatedText;
            }
        }
        
        /// <summary>
        /// Turns a checkbox change into changes to the pages. base.OnCellValueChanged runs first,
        /// so base handling happens even when the change is ignored here because the cell is
        /// invalid or valueChangeSuppressor is set.
        /// </summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);

            if (!IsValid(e.RowIndex, e.ColumnIndex))
            {
                return;
            }
            
            if (this.valueChangeSuppressor.Suppressed)
            {
                return;
            }
            
            var wrapper = comparableData[e.RowIndex];

            if (e.ColumnIndex == this.columnEnabled)
            {
                // A site row toggles all its pages together: if any page is enabled, all are
                // disabled; otherwise all are enabled. For example, with 3 pages and 1 enabled,
                // all 3 become disabled.
                if (wrapper.Data is SiteNode site && site.Pages.Count() > 0)
                {
                    var busy = new BusyIndicator(this.FindForm(), false);
                    // The page set is fetched from the site, changed, and then written back into
                    // the grid's items by ReplacePages, which also saves AppSettings.
                    PageSet pageSet = site.GetPages(true);
                    int enabledCount = pageSet.Pages.Count(x => x.Enabled);
                    int count = pageSet.Pages.Count;

                    if (enabledCount > 0)
                    {
                        foreach (Page page in pageSet.Pages)
                        {
                            page.Enabled = false;
                        }
                    }
                    else if (count > 0)
                    {
                        foreach (Page page in pageSet.Pages)
                        {
                            page.Enabled = true;
                        }
                    }

                    this.ReplacePages(pageSet);
                    this.InvalidateRow(e.RowIndex);

                    // Each row whose Data is a Page of this site, compared by reference, is
                    // repainted so its checkbox shows the new state.
                    foreach (Page page in pageSet.Pages)
                    {
                        for (int i = 0; i < this.comparableData.Count; i++)
                        {
                            if (this.comparableData[i].Data is Page other && ReferenceEquals(other.Site, site))
                            {
                                this.InvalidateRow(i);
                            }
                        }
                    }

                    // Update forces the invalidated rows to repaint before the busy indicator
                    // stops and ContentsChanged is raised.
                    this.Update();
                    busy?.Stop();
                    this.OnContentsChanged();
                    return;
                }

                // A page row toggles only the page with the same Id in a freshly fetched page set,
                // then repaints its own row and its site row, whose checkbox reflects the state of
                // its pages.
                if (wrapper.Data is Page changedPage)
                {
                    var busy = new BusyIndicator(this.FindForm(), false);
                    PageSet pageSet = changedPage.Site.GetPages(true);
                    Page page = pageSet.Pages.Find(x => x.Id == changedPage.Id);
                    page.Enabled = !page.Enabled;

                    this.ReplacePages(pageSet);
                    this.InvalidateRow(e.RowIndex);

                    for (int i = 0; i < this.comparableData.Count; i++)
                    {
                        if (ReferenceEquals(this.comparableData[i].Data, changedPage.Site))
                        {
                            this.InvalidateRow(i);
                            break;
                        }
                    }

                    this.Update();
                    busy?.Stop();
                    this.OnContentsChanged();
                    return;
                }
            }
            else if (this.ShowPausedCheckboxes && e.ColumnIndex == this.columnPaused)
            {
                // For the Paused column the item's Paused flag is inverted; no save or
                // ContentsChanged follows.
                wrapper.Paused = !wrapper.Paused;
            }
        }

        internal event EventHandler ContentsChanged;

        private void OnContentsChanged()
        {
            this.ContentsChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// A new GridItem works as the lookup key because rows are found by its Data, not by the
        /// wrapper object.
        /// </summary>
        internal void RefreshPage(Page page)
        {
            this.SelectItem(new GridItem(page), this.columnTitle);
        }

        internal void RefreshSiteRow(SiteNode site)
        {
            this.SelectItem(new GridItem(site), this.DefaultColumn);
        }

        /// <summary>
        /// Selects the row of an item, or the first row if the item is not shown.
        /// </summary>
        internal void SelectItem(GridItem item, int column = -1)
        {
            // A column of -1 means the name column. If the item's Data has no row, the first row
            // is selected instead, and nothing is selected when the list is empty.
            if (column == -1)
            {
                column = this.DefaultColumn;
            }

            var rowIndex = this.RowIndexForData(item);

            if (rowIndex >= 0)
            {
                this.SelectRow(rowIndex, column);
                return;
            }

            if (this.comparableData.Count > 0)
            {
                this.SelectRow(0, column);
            }
        }

        /// <summary>
        /// Returns true after selecting the first site row whose name is exactly equal; a null,
        /// empty or whitespace name returns false without searching.
        /// </summary>
        internal bool SelectSiteByName(string name)
        {
            bool found = false;

            if (!string.IsNullOrWhiteSpace(name))
            {
                foreach (DataGridViewRow row in this.Rows)
                {
                    if (this.comparableData[row.Index].Data is SiteNode site && site.Name == name)
                    {
                        this.SelectRow(row.Index);
                        found = true;
                        break;
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Selects the row that shows the same site or page as the given item.
        /// </summary>
        internal void SelectEquivalentItem(GridItem target, int column = -1)
        {
            // Looks for a row showing the same site or page by value rather than by reference:
            // sites match on Name, pages on Title plus the Name of their parent. Only the first
            // match is selected, and nothing changes when none matches.
            foreach (GridItem item in this.comparableData)
            {
                bool found = false;

                if (target.Data is SiteNode && item.Data is SiteNode && target.Name == item.Name)
                {
                    found = true;
                }
                else if (target.Data is Page && item.Data is Page && target.Title == item.Title && target.Parent.Name == item.Parent.Name)
                {
                    found = true;
                }

                if (found)
                {
                    this.SelectItem(item, column);
                    return;
                }
            }
        }

        /// <summary>
        /// Each page's row item is replaced, then dataDictionary is rebuilt because the new items'
        /// Data must map to their rows before any lookup, and AppSettings is saved.
        /// </summary>
        private void ReplacePages(PageSet pageSet)
        {
            foreach (Page page in pageSet.Pages)
            {
                this.ReplacePage(page);
            }

            this.RefreshDictionary();
            AppSettings.Save();
        }

        /// <summary>
        /// A row matches when its Page belongs to the same site object and has the same Id; only
        /// the first match is replaced, and a page with no row is ignored.
        /// </summary>
        private void ReplacePage(Page page)
        {
            for (int i = 0; i < this.comparableData.Count; i++)
            {
                if (this.comparableData[i].Data is Page existing && ReferenceEquals(existing.Site, page.Site) && existing.Id == page.Id)
                {
                    this.comparableData[i] = new GridItem(page);
                    return;
                }
            }
        }

        /// <summary>
        /// Colors rows of enabled items that have a Created time later than DateTime.MinValue:
        /// light pink when Updated is earlier than Created, light green otherwise. Cells with a
        /// null value and invalid cells keep their default colors.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value != null)
            {
                if (!this.IsValid(e.RowIndex, e.ColumnIndex))
                {
                    return;
                }

                var wrapper = comparableData[e.RowIndex];

                if (wrapper.Enabled && wrapper.Created > DateTime.MinValue)
                {
                    e.CellStyle.BackColor = wrapper.Updated < wrapper.Created ? Color.LightPink : Color.LightGreen;
                }
            }
            // The base call comes after the color is set, so its handlers see the chosen
            // BackColor.
            base.OnCellFormatting(e);
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            
            // A click in the icons column toggles the row's expanded state, but only for a row
            // with children; visibility is then reapplied either way.
            if (e.ColumnIndex == this.iconsColumn && e.RowIndex >= 0)
            {
                var rowIndex = e.RowIndex;
                var data = this.comparableData[rowIndex];

                // Only if the row has at least one child
                if (data.ChildCount > 0)
                {
                    var parentRowExpanded = this.IsExpanded(data);

                    this.expandedStates[data.Data] = !parentRowExpanded;
                }

                this.RefreshRows();
            }
        }

        /// <summary>
        /// Sets each row visible only when every ancestor of its item is expanded; for example, a
        /// page under a collapsed site is hidden.
        /// </summary>
        private void RefreshRows(bool restoreCurrentCell = true, bool checkVisible = true)
        {
            var currentRowIndex = this.CurrentCell != null ? this.CurrentCell.RowIndex : -1;
            var currentIndex = this.CurrentCell != null ? this.CurrentCell.ColumnIndex : -1;
            
            // Hide all rows that have 1 parent not visible
            foreach (DataGridViewRow row in this.Rows)
            {
                var item = this.comparableData[row.Index];
                var visible = true;

                // The walk follows Parent links to the root, and stops at the first collapsed
                // ancestor found.
                for (var parent = item.Parent; parent != null; parent = parent.Parent)
                {
                    if (!this.IsExpanded(parent))
                    {
                        visible = false;
                        break;
                    }
                }
                
                row.Visible = visible;
            }

            // When the current row has just been hidden, the selection moves to its nearest
            // visible ancestor, keeping the same column, so that the current cell is not on a
            // hidden row.
            if (checkVisible)
            {
                // If the row was made not visible by our action
                if (currentRowIndex > -1 && !Rows[currentRowIndex].Visible)
                {
                    var ancestor = this.comparableData[currentRowIndex];
                    var ancestorRowIndex = -1;
                    while (true)
                    {
                        ancestorRowIndex = this.RowIndexForData(ancestor);
                        if (this.Rows[ancestorRowIndex].Visible)
                        {
                            break;
                        }
                        ancestor = ancestor.Parent;
                    }

                    if (ancestorRowIndex > -1 && ancestorRowIndex != currentRowIndex)
                    {
                        this.SelectRow(ancestorRowIndex, currentIndex);
                    }
                }
            }
            
            if (restoreCurrentCell)
            {
                this.UpdateCurrentCell();
            }
        }

        /// <summary>
        /// If the row for this wrapper is expanded or not.
        /// </summary>
        private bool IsExpanded(GridItem wrapper)
        {
            // An item with no entry counts as collapsed here, although RefreshExpandedStates gives
            // every newly bound item an entry of true.
            return this.expandedStates.ContainsKey(wrapper.Data) && this.expandedStates[wrapper.Data];
        }

        /// <summary>
        /// Rebuilds the state map for the items now listed: known items keep their state, new items
        /// default to expanded, and entries for items no longer listed are dropped. Dictionary.Add
        /// throws if two items share the same Data.
        /// </summary>
        private void RefreshExpandedStates()
        {
            Dictionary<object, bool> dictionary = new Dictionary<object, bool>();

            foreach (GridItem wrapper in this.comparableData)
            {
                var data = wrapper.Data;
                
                dictionary.Add(data, this.expandedStates.ContainsKey(data) ? this.expandedStates[data] : true);
            }
            expandedStates = dictionary;
        }

        internal void SetAllExpanded(bool expanded)
        {
            // Each item and its direct children get the value. Because comparableData holds all
            // items, every item is covered even though children are not recursed into.
            foreach (GridItem data in this.comparableData)
            {
                this.expandedStates[data.Data] = expanded;
                SetChildrenExpanded(data, expanded, true);
            }
            RefreshRows();

            // After expanding, the current row is scrolled to the top of the view.
            if (expanded && this.CurrentRow != null)
            {
                this.FirstDisplayedScrollingRowIndex = this.CurrentRow.Index;
            }
        }

        /// <summary>
        /// With directChildrenOnly true only direct children are set; false recurses through all
        /// descendants.
        /// </summary>
        void SetChildrenExpanded(GridItem data, bool expanded, bool directChildrenOnly)
        {
            // Sets the state only; visibility changes once RefreshRows runs.
            foreach (GridItem wrapper in data.Children())
            {
                this.expandedStates[wrapper.Data] = expanded;
                if (!directChildrenOnly)
                {
                    SetChildrenExpanded(wrapper, expanded, directChildrenOnly);
                }
            }
        }
        
        /// <summary>
        /// Retrieves the item of the current row.
        /// </summary>
        /// <returns></returns>
        internal GridItem GetCurrentItem()
        {
            // Returns null when there is no current row; otherwise the item at the current row's
            // index.
            GridItem wrapper = null;
            
            if (this.CurrentRow != null)
            {
                wrapper = comparableData[this.CurrentRow.Index];
            }
            
            return wrapper;
        }

        /// <summary>
        /// Retrieves the site that holds the current row.
        /// </summary>
        internal SiteNode GetCurrentSite()
        {
            // Walks up Parent links from the current item to the first item whose Data is a
            // SiteNode; returns null when there is no current item or no such ancestor.
            GridItem item = this.GetCurrentItem();

            while (item != null && !(item.Data is SiteNode))
            {
                item = item.Parent;
            }

            return item?.Data as SiteNode;
        }

        /// <summary>
        /// Returns -1 for a null item or for Data not in dataDictionary, so callers test for a
        /// negative result before using a row.
        /// </summary>
        int RowIndexForData(GridItem data)
        {
            if (data != null && dataDictionary.ContainsKey(data.Data))
            {
                return dataDictionary[data.Data];
            }

            return -1;
        }

        /// <summary>
        /// Rows are numbered by list position, so this must run after every change to
        /// comparableData, before any lookup by Data.
        /// </summary>
        void RefreshDictionary()
        {
            dataDictionary.Clear();

            for (int i = 0; i < comparableData.Count; i++)
            {
                dataDictionary.Add(comparableData[i].Data, i);
            }
        }

        internal void ShowAll(bool selected = true)
        {
            // Binds all items from AppSettings sorted by name then title, resetting the editor
            // column and optionally selecting the first row.
            this.TempDataBind(AppSettings.GetSortedItems(x => x.Name + StringTable.SortKeySeparator() + x.Title, false), selected, true);
        }

        /// <summary>
        /// Replaces everything the grid shows. Selection is suppressed while rows are cleared and
        /// re-added, expanded states are rebuilt for the new items, and the column sort state is
        /// reset. Then the first row may be selected with reporting enabled, visibility is applied,
        /// and ContentsChanged is raised.
        /// </summary>
        private void TempDataBind(List<GridItem> datums, bool selected = true, bool resetColumns = true)
        {
            SuspendGridDrawing();
            this.selectionSuppressor.Suppressed = true;
            this.Rows.Clear();
            this.comparableData = datums;
            this.RefreshExpandedStates();
            
            this.SetColumnSortParams(-1, true);
            // Rows are added only as a count, since values come from OnCellValueNeeded, and
            // Rows.Add with a count requires a positive number, hence the check for an empty list.
            if (this.comparableData.Count > 0)
            {
                this.Rows.Add(this.comparableData.Count);
            }
            
            this.RefreshDictionary();
            
            if (resetColumns)
            {
                this.UpdateEditorColumn(this.columnTitle);
            }
            this.selectionSuppressor.Suppressed = false;
            // Suppression is lifted before selecting, so the selection of the first row is
            // reported to SelectedItemChanged.
            if (selected && this.Rows.Count > 0)
            {
                this.SelectRow(0);
            }
            RefreshRows(false);
            ResumeGridDrawing(false);
            this.OnContentsChanged();
        }

        internal void SelectRow(int index)
        {
            this.SelectRow(index, this.DefaultColumn);
        }

        /// <summary>
        /// Does nothing for an invalid row or column. A hidden row gets its item's Root marked
        /// expanded and visibility reapplied before the row is made current.
        /// </summary>
        void SelectRow(int index, int column)
        {
            if (this.IsValid(index, column))
            {
                if (!Rows[index].Visible)
                {
                    var data = comparableData[index].Root;
                    this.expandedStates[data.Data] = true;
                    
                    this.RefreshRows(false);
                }
                
                var row = Rows[index];
                row.Selected = true;
                CurrentCell = row.Cells[column];
                
                this.UpdateCurrentCell();
                
                if (!this.selectionSuppressor.Suppressed)
                {
                    // Clearing lastReportedItem makes OnSelectionChanged report the item even when
                    // it is the one reported last.
                    this.lastReportedItem = null;
                    OnSelectionChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// Keyed by each item's Data object, like dataDictionary, so the state survives when items
        /// are rewrapped or re-sorted.
        /// </summary>
        Dictionary<object, bool> expandedStates = new Dictionary<object, bool>();

        /// <summary>
        /// Reports the current item only when it differs by reference from the last reported one,
        /// so repeated selection events for the same row are not reported twice. With no current
        /// item a null item is reported every time.
        /// </summary>
        protected override void OnSelectionChanged(EventArgs e)
        {
            if (!this.selectionSuppressor.Suppressed)
            {
                var data = this.GetCurrentItem();
                if (data != null)
                {
                    if (!ReferenceEquals(data, this.lastReportedItem))
                    {
                        lastReportedItem = data;
                        this.ReportSelectedItem(data);
                    }
                }
                else
                {
                    this.RaiseSelectedItemChanged(new ItemEventArgs(null));
                }
            }
        }
        
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            
            // The title column is passed to UpdateEditorColumn on every resize, as it is after
            // each rebind.
            this.UpdateEditorColumn(this.columnTitle);
        }

        internal event EventHandler<ItemEventArgs> SelectedItemChanged;

        /// <summary>
        /// The item last passed to SelectedItemChanged, compared by reference in OnSelectionChanged
        /// and cleared by SelectRow.
        /// </summary>
        private GridItem lastReportedItem;
        
        void ReportSelectedItem(GridItem e) => this.RaiseSelectedItemChanged(new ItemEventArgs(e));
        
        internal void RaiseSelectedItemChanged(ItemEventArgs e) => this.SelectedItemChanged?.Invoke(this, e);
    }
}
