// Stands in for the Infragistics expandable group box (Infragistics.Win.Misc) and dock manager
// (Infragistics.Win.UltraWinDock). The group box is a WinForms GroupBox holding its panel; S0201 tells them
// apart by these class names. A dock manager's control pane wraps the control docked in it; activating a
// pane that is not pinned shows its control. Only the members the project calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// 開閉できるグループボックス（開いたときの大きさは保持するだけ）
    /// </summary>
    public class UltraExpandableGroupBox : GroupBox, ISupportInitialize
    {
        public Size ExpandedSize { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// グループボックスの中身を載せるパネル
    /// </summary>
    public class UltraExpandableGroupBoxPanel : Panel
    {
    }
}

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>
    /// ドッキングマネージャ
    /// </summary>
    public class UltraDockManager : Component
    {
        public UltraDockManager()
        {
            this.ControlPanes = new List<DockableControlPane>();
        }

        public UltraDockManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public List<DockableControlPane> ControlPanes { get; private set; }
    }

    /// <summary>
    /// コントロールを載せたペイン
    /// </summary>
    public class DockableControlPane
    {
        private bool pinned;

        public DockableControlPane(Control control)
        {
            this.Control = control;
            this.pinned = true;
        }

        public Control Control { get; private set; }

        /// <summary>
        /// 常に表示する（false にするとコントロールを隠し，Activate で表示する）
        /// </summary>
        public bool Pinned
        {
            get { return this.pinned; }
            set
            {
                this.pinned = value;
                this.Control.Visible = value;
            }
        }

        /// <summary>
        /// ペインを表示してフォーカスを移す
        /// </summary>
        public void Activate()
        {
            this.Control.Visible = true;
            this.Control.BringToFront();
            this.Control.Focus();
        }
    }
}
