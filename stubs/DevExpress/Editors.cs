// Stand-in for the DevExpress WinForms controls (editors, tab control), built on System.Windows.Forms, with only the members this program uses.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }

    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class MaskProperties
    {
        public string EditMask { get; set; }
    }

    // Holds the editor settings the designer gives; the grid shows text cells only.
    public class RepositoryItem : ISupportInitialize
    {
        public bool AutoHeight { get; set; } = true;
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public string Name { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RepositoryItemDateEdit : RepositoryItem
    {
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
        public RepositoryItem VistaTimeProperties { get; } = new RepositoryItem();
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage pending;

        // The designer may pick the page before adding the pages; it is selected at EndInit then.
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                pending = TabPages.Contains(value) ? null : value;
                if (pending == null)
                    SelectedTab = value;
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            if (pending != null && TabPages.Contains(pending))
                SelectedTab = pending;
            pending = null;
        }
    }
}
