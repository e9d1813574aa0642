using System;
using System.Windows.Forms;

namespace OverSite
{
    /// <summary>
    /// DataGridView with helpers for adding columns, for tracking the column the derived grid sorts
    /// by, and for committing checkbox clicks at once.
    /// </summary>
    public class BetterGridView : DataGridView
    {
        /// <summary>
        /// The column the rows were last sorted by, and in which direction. Column -1 means none.
        /// </summary>
        protected struct SortParams
        {
            public int column;
            public bool descendingOrder;
        }

        /// <summary>
        /// The grid does not sort rows itself: the derived grid reorders its data by these values,
        /// and the header glyphs only show them.
        /// </summary>
        protected SortParams sortParams = new SortParams { column = -1, descendingOrder = false };

        /// <summary>
        /// Set when the grid reports the current cell dirty, so a checkbox toggle it never
        /// reported can be told apart.
        /// </summary>
        private bool dirtyStateRaised;

        public BetterGridView()
        {
            // Derived grids keep one row per item of their own list. A row the user adds or
            // deletes would have no item, or leave an item without a row.
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
        }

        /// <summary>
        /// Adds a read-only text column and returns its index.
        /// </summary>
        /// <param name="width">100 is the width DataGridView gives a new column.</param>
        protected int AddTextBoxColumn(string header, int width = 100, string toolTip = null, DataGridViewContentAlignment alignment = DataGridViewContentAlignment.NotSet)
        {
            // Text cells only show values. In virtual mode an edit would go to CellValuePushed,
            // which nothing stores.
            var column = new DataGridViewTextBoxColumn();
            column.ReadOnly = true;
            column.DefaultCellStyle.Alignment = alignment;
            return this.AddColumn(column, header, width, toolTip);
        }

        /// <summary>
        /// Adds a read-only image column and returns its index.
        /// </summary>
        protected int AddImageColumn(string header, int width, DataGridViewImageCellLayout layout)
        {
            var column = new DataGridViewImageColumn();
            column.ReadOnly = true;
            column.ImageLayout = layout;
            return this.AddColumn(column, header, width, null);
        }

        /// <summary>
        /// Adds a checkbox column and returns its index.
        /// </summary>
        /// <param name="editable">True lets the user toggle the boxes. Each click is committed at
        /// once, so OnCellValueChanged sees it without the user leaving the cell.</param>
        protected int AddCheckBoxColumn(string header, int width, bool editable)
        {
            return this.AddCheckBoxColumn(header, width, null, editable);
        }

        /// <summary>
        /// Adds a checkbox column with a header tooltip and returns its index.
        /// </summary>
        protected int AddCheckBoxColumn(string header, int width, string toolTip, bool editable)
        {
            var column = new DataGridViewCheckBoxColumn();
            column.ReadOnly = !editable;
            return this.AddColumn(column, header, width, toolTip);
        }

        private int AddColumn(DataGridViewColumn column, string header, int width, string toolTip)
        {
            column.HeaderText = header;
            column.Width = width;
            if (toolTip != null)
            {
                column.ToolTipText = toolTip;
            }
            // Programmatic, because in virtual mode the grid cannot sort rows itself; it still
            // leaves room in the header for the sort glyph.
            column.SortMode = DataGridViewColumnSortMode.Programmatic;
            return this.Columns.Add(column);
        }

        protected void RenameColumn(int index, string name)
        {
            this.Columns[index].Name = name;
        }

        /// <summary>
        /// A column that is not sortable never shows a sort glyph.
        /// </summary>
        protected void SetColumnSortable(int index, bool sortable)
        {
            this.Columns[index].SortMode = sortable ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// Gives the column the width the other columns leave free, but never less than its
        /// MinimumWidth.
        /// </summary>
        protected void UpdateEditorColumn(int index)
        {
            // Size changes arrive before the columns are added, with the index still 0.
            if (index < 0 || index >= this.Columns.Count)
            {
                return;
            }

            var editor = this.Columns[index];
            int free = this.ClientSize.Width;
            if (this.RowHeadersVisible)
            {
                free -= this.RowHeadersWidth;
            }
            if (this.VerticalScrollBar.Visible)
            {
                free -= this.VerticalScrollBar.Width;
            }
            foreach (DataGridViewColumn column in this.Columns)
            {
                if (column.Visible && column != editor)
                {
                    free -= column.Width;
                }
            }

            // The Width setter throws below MinimumWidth.
            editor.Width = Math.Max(free, editor.MinimumWidth);
        }

        /// <summary>
        /// Holds back layout while rows are rebuilt. Calls are counted, so each one needs a
        /// ResumeGridDrawing.
        /// </summary>
        protected void SuspendGridDrawing()
        {
            this.SuspendLayout();
        }

        /// <param name="performLayout">Passed to ResumeLayout: true lays the grid out at once.</param>
        protected void ResumeGridDrawing(bool performLayout)
        {
            this.ResumeLayout(performLayout);
            this.Invalidate();
        }

        /// <summary>
        /// Makes the column the sort column. Clicking the sort column again flips the direction;
        /// another column starts ascending.
        /// </summary>
        protected void ReverseColumnSortParams(int columnIndex)
        {
            if (columnIndex == this.sortParams.column)
            {
                this.SetColumnSortParams(columnIndex, !this.sortParams.descendingOrder);
            }
            else
            {
                this.SetColumnSortParams(columnIndex, false);
            }
        }

        /// <summary>
        /// Column -1 clears the sort column, and the direction then only matters until the next
        /// header click, which starts ascending.
        /// </summary>
        protected void SetColumnSortParams(int column, bool descendingOrder)
        {
            this.sortParams.column = column;
            this.sortParams.descendingOrder = descendingOrder;

            foreach (DataGridViewColumn each in this.Columns)
            {
                // A glyph on a column that is not sortable throws, and such a column has none to
                // clear.
                if (each.SortMode == DataGridViewColumnSortMode.NotSortable)
                {
                    continue;
                }
                if (each.Index != column)
                {
                    each.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
                else
                {
                    each.HeaderCell.SortGlyphDirection = descendingOrder ? SortOrder.Descending : SortOrder.Ascending;
                }
            }
        }

        /// <summary>
        /// Brings the current cell in line with the data after a row is selected or the rows are
        /// refreshed.
        /// </summary>
        protected void UpdateCurrentCell()
        {
            if (this.CurrentCell == null)
            {
                return;
            }

            // In virtual mode a row index may now show another item. A checkbox still in edit mode
            // would keep showing the value clicked for the old item, so its edit, already
            // committed, is dropped and the cell reads the data again.
            if (this.IsCurrentCellInEditMode && !this.IsCurrentCellDirty)
            {
                this.CancelEdit();
            }
            this.InvalidateCell(this.CurrentCell);
        }

        protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
        {
            this.dirtyStateRaised = true;
            base.OnCurrentCellDirtyStateChanged(e);

            // A checkbox click only marks the cell dirty, and the value would change when the user
            // leaves the cell. Committing at once raises OnCellValueChanged for each click.
            if (this.IsCurrentCellDirty && this.CurrentCell is DataGridViewCheckBoxCell)
            {
                this.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            this.dirtyStateRaised = false;
            base.OnCellContentClick(e);
            this.CommitUnannouncedToggle();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            this.dirtyStateRaised = false;
            base.OnKeyUp(e);
            // Space toggles a checkbox on key up, without a content click.
            if (e.KeyCode == Keys.Space)
            {
                this.CommitUnannouncedToggle();
            }
        }

        /// <summary>
        /// Mono's checkbox cell toggles without marking the cell dirty, so the commit in
        /// OnCurrentCellDirtyStateChanged never runs there, and Mono would push the value only at
        /// the next mouse down in the grid. Ending the edit here commits it once, at the click.
        /// </summary>
        private void CommitUnannouncedToggle()
        {
            if (!this.dirtyStateRaised && this.CurrentCell is DataGridViewCheckBoxCell cell && this.IsCurrentCellInEditMode && cell.EditingCellValueChanged)
            {
                this.EndEdit();
                // Otherwise the box keeps painting the clicked value instead of the one read from
                // the data.
                cell.EditingCellValueChanged = false;
            }
        }
    }
}
