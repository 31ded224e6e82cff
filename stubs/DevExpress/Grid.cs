// Stand-in for the DevExpress WinForms controls (grid), built on System.Windows.Forms, with only the members this program uses.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    // Shows the rows of DataSource in the visible columns of MainView.
    public class GridControl : DataGridView
    {
        public GridControl()
        {
            AutoGenerateColumns = false;
            ReadOnly = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
        }

        public BaseView MainView { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        // A binding source given its list after the grid was bound: bind again, to the list's properties.
        protected override void OnDataSourceChanged(System.EventArgs e)
        {
            base.OnDataSourceChanged(e);
            var source = DataSource as BindingSource;
            if (source != null)
            {
                source.DataSourceChanged -= Rebind;
                source.DataSourceChanged += Rebind;
            }
        }

        void Rebind(object sender, System.EventArgs e)
        {
            DataSource = null;
            DataSource = sender;
        }

        // Re-reads the rows; the list behind the binding source changes without notifications.
        public void RefreshDataSource()
        {
            // Only a BindingSource is re-read in this stub; any other data source is left as
            // shown, unlike DevExpress, where RefreshDataSource reloads the view's rows whatever
            // the source.
            var source = DataSource as BindingSource;
            if (source != null)
                source.ResetBindings(false);
        }

        internal void ShowColumns(GridView view)
        {
            if (MainView != view)
                return;
            Columns.Clear();
            foreach (GridColumn column in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = column.Name,
                    HeaderText = column.Caption,
                    DataPropertyName = column.FieldName,
                    Width = column.Width,
                    Resizable = column.OptionsColumn.FixedWidth ? DataGridViewTriState.False : DataGridViewTriState.True
                });
            ReadOnly = !view.OptionsBehavior.Editable;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowGroup { get; set; } = true;
    }

    /// <summary>
    /// ShowGroupPanel and AllowGroup are only stored here: ShowColumns reads neither, so this grid
    /// never shows a group panel or groups rows, unlike DevExpress, where both default to true and
    /// a group panel is shown.
    /// </summary>
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridView : BaseView, ISupportInitialize
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        void ISupportInitialize.BeginInit()
        {
        }

        // All columns and their settings are known now.
        void ISupportInitialize.EndInit()
        {
            if (GridControl != null)
                GridControl.ShowColumns(this);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool FixedWidth { get; set; }
    }

    public class GridColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
    }
}
