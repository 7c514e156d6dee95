// Stands in for the Infragistics tab control (Infragistics.Win.UltraWinTabControl and the TabOrientation of
// Infragistics.Win.UltraWinTabs), built on a WinForms TabControl: each UltraTab gets a TabPage that holds
// its UltraTabPageControl. Selecting a tab, by a click or by setting SelectedTab in code, raises
// SelectedTabChanging (which can cancel it) and then SelectedTabChanged. Only the members the project calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabs
{
    /// <summary>
    /// TabOrientation holds only TopLeft in this stub, and the control stores it without using it;
    /// in Infragistics the enum also has the other sides and corners, and the control places its
    /// tabs by it.
    /// </summary>
    public enum TabOrientation { TopLeft }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default = 0, Flat = 1 }

    public delegate void SelectedTabChangingEventHandler(object sender, SelectedTabChangingEventArgs e);

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    /// <summary>
    /// タブ変更前イベントの引数（Cancel で変更を取り消す）
    /// </summary>
    public class SelectedTabChangingEventArgs : CancelEventArgs
    {
    }

    /// <summary>
    /// タブ変更後イベントの引数
    /// </summary>
    public class SelectedTabChangedEventArgs : System.EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab)
        {
            this.Tab = tab;
        }

        public UltraTab Tab { get; private set; }
    }

    /// <summary>
    /// タブの中身を載せるページ
    /// </summary>
    public class UltraTabPageControl : Panel
    {
    }

    /// <summary>
    /// 全タブ共通のページ（中身はない）
    /// </summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }

    /// <summary>
    /// タブ
    /// </summary>
    public class UltraTab
    {
        public UltraTab()
        {
            this.Index = -1;
        }

        public string Key { get; set; }

        public string Text { get; set; }

        public UltraTabPageControl TabPage { get; set; }

        public DefaultableBoolean AllowMoving { get; set; }

        /// <summary>
        /// タブコントロール内での位置
        /// </summary>
        public int Index { get; internal set; }
    }

    /// <summary>
    /// タブの一覧
    /// </summary>
    public class UltraTabsCollection
    {
        private readonly List<UltraTab> list = new List<UltraTab>();

        private readonly UltraTabControl owner;

        internal UltraTabsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        public UltraTab this[int index]
        {
            get { return this.list[index]; }
        }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs)
            {
                tab.Index = this.list.Count;
                this.list.Add(tab);
                this.owner.AddTab(tab);
            }
        }
    }

    /// <summary>
    /// タブコントロール
    /// </summary>
    public class UltraTabControl : Control, ISupportInitialize
    {
        private readonly TabControl tabControl = new TabControl();

        private UltraTab selectedTab;

        /// <summary>
        /// コードからタブを切り替え中（TabControl のイベントを無視する）
        /// </summary>
        private bool switching;

        public UltraTabControl()
        {
            this.Tabs = new UltraTabsCollection(this);
            this.tabControl.Selecting += this.TabControl_Selecting;
            this.tabControl.SelectedIndexChanged += this.TabControl_SelectedIndexChanged;
            this.tabControl.SizeChanged += this.FitTabControl;
            this.ClientSizeChanged += this.FitTabControl;
            this.Controls.Add(this.tabControl);
        }

        public event SelectedTabChangingEventHandler SelectedTabChanging;

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabsCollection Tabs { get; private set; }

        /// <summary>
        /// SharedControlsPage, Style, TabOrientation and UseHotTracking are only stored: no shared
        /// page is added to the TabControl and its look does not change. Infragistics shows the
        /// shared page's controls on every tab and draws the tabs by these settings.
        /// </summary>
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }

        public UltraTabControlStyle Style { get; set; }

        public TabOrientation TabOrientation { get; set; }

        public DefaultableBoolean UseHotTracking { get; set; }

        /// <summary>
        /// 選択中のタブ．設定すると変更前・変更後イベントが起きる（変更前で取り消されたら変わらない）
        /// </summary>
        public UltraTab SelectedTab
        {
            get { return this.selectedTab; }
            set
            {
                if (value == this.selectedTab || !this.OnSelectedTabChanging())
                {
                    return;
                }
                this.switching = true;
                try
                {
                    this.tabControl.SelectedIndex = value.Index;
                }
                finally
                {
                    this.switching = false;
                }
                this.OnSelectedTabChanged(value);
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// TabControl を全面に広げる（Dock だと SuspendLayout 中の大きさ変更が Mono で反映されない）．
        /// フォームの拡大縮小は TabControl も子として拡大するので，そのときも大きさを戻す
        /// </summary>
        private void FitTabControl(object sender, System.EventArgs e)
        {
            if (this.tabControl.Size != this.ClientSize)
            {
                this.tabControl.Size = this.ClientSize;
            }
        }

        /// <summary>
        /// タブのページを TabControl に載せる（最初のタブが選択状態になる）
        /// </summary>
        internal void AddTab(UltraTab tab)
        {
            TabPage page = new TabPage(tab.Text);
            if (tab.TabPage != null)
            {
                tab.TabPage.Dock = DockStyle.Fill;
                page.Controls.Add(tab.TabPage);
            }
            this.switching = true;
            try
            {
                this.tabControl.TabPages.Add(page);
            }
            finally
            {
                this.switching = false;
            }
            if (this.selectedTab == null)
            {
                this.selectedTab = tab;
            }
        }

        private bool OnSelectedTabChanging()
        {
            // The arguments carry no tab, so a SelectedTabChanging handler cannot see which tab is
            // about to be chosen; the Infragistics arguments name it in Tab.
            SelectedTabChangingEventArgs e = new SelectedTabChangingEventArgs();
            if (this.SelectedTabChanging != null)
            {
                this.SelectedTabChanging(this, e);
            }
            return !e.Cancel;
        }

        private void OnSelectedTabChanged(UltraTab tab)
        {
            this.selectedTab = tab;
            if (this.SelectedTabChanged != null)
            {
                this.SelectedTabChanged(this, new SelectedTabChangedEventArgs(tab));
            }
        }

        /// <summary>
        /// クリックなどによるタブ変更の前
        /// </summary>
        private void TabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!this.switching && e.TabPageIndex >= 0 && this.Tabs[e.TabPageIndex] != this.selectedTab)
            {
                e.Cancel = !this.OnSelectedTabChanging();
            }
        }

        /// <summary>
        /// クリックなどによるタブ変更の後
        /// </summary>
        private void TabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = this.tabControl.SelectedIndex;
            if (!this.switching && index >= 0 && this.Tabs[index] != this.selectedTab)
            {
                this.OnSelectedTabChanged(this.Tabs[index]);
            }
        }
    }
}
