/*
 * A pop-up dialog that lets the user pick one of up to six color patterns for a theme and write
 * its colors into AdvanceProperties. On load, P0110Logic fills the theme list and returns a
 * Hashtable of color sets, and SetPatternColor paints the preview plates from the list stored
 * under the chosen theme id. Hover handlers tint the plate under the mouse orange and keep
 * _selectedPanel orange. A single click moves the selection and _patternId, while a double click
 * or the Config button copies the selected pattern's five colors out and closes. Every handler
 * logs any exception and shows a generic error box instead of letting it escape.
 */
using SHARP.Advance.Win.Common;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// カラーセット画面
    /// </summary>
    public partial class P0110 : BasePopUpForm
    {
        #region fields
        /// <summary>
        /// Supplies the theme list contents and the color-set table; created once per dialog.
        /// </summary>
        private P0110Logic _plogic;
        /// <summary>
        /// Logger keyed to the declaring type, which is P0110, taken by reflection.
        /// </summary>
        private Logging _log;

        // カラーセットパネル
        private Hashtable _colorSet;
        /// <summary>
        /// Parallel arrays indexed by pattern id 0 to 5: entry i of each array belongs to the same
        /// preview plate, and the Tag that SetPatternColor writes on plate i is that same i.
        /// </summary>
        private Panel[] _plate;
        private Panel[] _back;
        private Label[] _text;
        private Label[] _linkUnVisit;
        private Label[] _linkSelect;
        private Label[] _linkVisited;

        /// <summary>
        /// The plate currently drawn orange as the chosen pattern; it must be set in Load before
        /// any hover or click handler runs, since they all dereference it.
        /// </summary>
        private Panel _selectedPanel;
        private int _themeId;
        /// <summary>
        /// Index into the parallel arrays that btnConfig_Click and ColorSet_DblClick read; it is
        /// reset to 0 whenever the theme changes.
        /// </summary>
        private int _patternId;

        // 標準テーマ
        private const int THEME_STANDARD = 0;

        // マックスパターン
        private const int MAX_PATTERN = 6;
        #endregion

        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0110()
        {
            // Must run first, because the arrays below copy the control fields that it creates.
            InitializeComponent();

            // ロジッククラス生成
            _plogic = new P0110Logic();

            // ロガー初期化
            _log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            // パネル配列初期化
            _plate = new Panel[MAX_PATTERN] {
                pnlPlate1,
                pnlPlate2,
                pnlPlate3,
                pnlPlate4,
                pnlPlate5,
                pnlPlate6
            };
            _back = new Panel[MAX_PATTERN] {
                pnlBackColor1,
                pnlBackColor2,
                pnlBackColor3,
                pnlBackColor4,
                pnlBackColor5,
                pnlBackColor6
            };
            _text = new Label[MAX_PATTERN] {
                lblText1,
                lblText2,
                lblText3,
                lblText4,
                lblText5,
                lblText6
            };
            _linkUnVisit = new Label[MAX_PATTERN] {
                lblLinkUnVisit1,
                lblLinkUnVisit2,
                lblLinkUnVisit3,
                lblLinkUnVisit4,
                lblLinkUnVisit5,
                lblLinkUnVisit6
            };
            _linkSelect = new Label[MAX_PATTERN] {
                lblLinkSelect1,
                lblLinkSelect2,
                lblLinkSelect3,
                lblLinkSelect4,
                lblLinkSelect5,
                lblLinkSelect6
            };
            _linkVisited = new Label[MAX_PATTERN] {
                lblLinkVisited1,
                lblLinkVisited2,
                lblLinkVisited3,
                lblLinkVisited4,
                lblLinkVisited5,
                lblLinkVisited6
            };
        }
        #endregion

        #region event handler
        /// <summary>
        /// カラーセット画面ロードイベント
        /// カラーセット画面を初期化します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void P0110_Load(object sender, EventArgs e)
        {
            // Once the list and color table are loaded, the dialog starts with plate 0 selected,
            // because plate 0 is visible for every theme.
            try
            {
                // テーマリスト設定
                _plogic.SetThemeListBox(lsbTheme);

                // カラーセットデータ取得
                _colorSet = _plogic.GetColorSet();

                // パターン配色設定
                SetPatternColor(AdvanceUtil.ConvInt(lsbTheme.SelectedValue));
                // Plate 0 becomes the initial selection to match the _patternId of 0 set next.
                _selectedPanel = _plate[0];
                _patternId = 0;
                _selectedPanel.BackColor = System.Drawing.Color.Orange;

                // With no themes there is no pattern to apply, so the Config button is disabled.
                if (lsbTheme.Items.Count > 0)
                { btnConfig.Enabled = true; }
                else { btnConfig.Enabled = false; }

                // テーマリスト選択イベントハンドラ設定
                lsbTheme.SelectedIndexChanged += new EventHandler(ThemeSelect);
            }
            catch (Exception ex)
            {
                // Errors are logged and shown rather than rethrown, leaving the dialog open in
                // whatever state it reached.
                _log.Error(ex);
                var messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// カラーセットテーマ選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThemeSelect(object sender, EventArgs e)
        {
            // Reached both from the designer's Click wiring and from the SelectedIndexChanged
            // subscription made in Load, so it may run more than once for a single choice; each
            // run gives the same result.
            try
            {
                // The sender is always lsbTheme here, because that list box is the only control
                // whose events are wired to this handler.
                ListBox lb = (ListBox)sender;
                _themeId = AdvanceUtil.ConvInt(lb.SelectedValue);

                // パターン配色設定
                SetPatternColor(_themeId);
                // The old selection is cleared before repainting, since it may be a plate that the
                // new theme hides.
                _selectedPanel.BackColor = SystemColors.Control;
                // Selection falls back to plate 0, because the standard theme shows only that
                // plate.
                _selectedPanel = _plate[0];
                _patternId = 0;
                _selectedPanel.BackColor = System.Drawing.Color.Orange;
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                var messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// カラーセットパネル マウスエンターイベント
        /// マウスのパネルに入ったら、該当のパターンの背景色をオレンジにする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeBackColor_MouseEnter(object sender, EventArgs e)
        {
            // Resolves the plate from any of its three nesting levels. A panel whose Name contains
            // "Plate" at an index above 0 (for example "pnlPlate3", where it sits at index 3) is
            // the plate itself. Any other panel is an inner color panel, whose parent is the
            // plate. A label sits two levels down, so its grandparent is the plate.
            try
            {
                Panel panel;
                Panel pnlPlate;
                // Exact type name comparison, so only a plain Panel takes this branch; any other
                // sender is cast to Label.
                if (sender.GetType().FullName.Equals(typeof(Panel).FullName))
                {
                    panel = (Panel)sender;
                    if (panel.Name.IndexOf("Plate") > 0)
                    {
                        panel.BackColor = System.Drawing.Color.Orange;
                    }
                    else
                    {
                        pnlPlate = (Panel)panel.Parent;
                        pnlPlate.BackColor = System.Drawing.Color.Orange;
                    }
                }
                else
                {
                    Label lbl = (Label)sender;
                    panel = (Panel)lbl.Parent;
                    pnlPlate = (Panel)panel.Parent;
                    pnlPlate.BackColor = System.Drawing.Color.Orange;
                }
                
                // Keeps the selection highlight in place alongside the hover highlight.
                _selectedPanel.BackColor = System.Drawing.Color.Orange;
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                var messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// カラーセットパネル マウスリーブイベント
        /// マウスのパネルに出たら、該当のパターンの背景色をコントロール色に戻す。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeBackColor_MouseLeave(object sender, EventArgs e)
        {
            // Mirrors the enter handler's plate lookup but restores the control color.
            try
            {
                Panel panel;
                Panel pnlPlate;
                if (sender.GetType().FullName.Equals(typeof(Panel).FullName))
                {
                    panel = (Panel)sender;
                    if (panel.Name.IndexOf("Plate") > 0)
                    {
                        panel.BackColor = SystemColors.Control;
                    }
                    else
                    {
                        pnlPlate = (Panel)panel.Parent;
                        pnlPlate.BackColor = SystemColors.Control;
                    }
                }
                else
                {
                    Label lbl = (Label)sender;
                    panel = (Panel)lbl.Parent;
                    pnlPlate = (Panel)panel.Parent;
                    pnlPlate.BackColor = SystemColors.Control;
                }

                // This is reapplied after the reset because leaving the selected plate would
                // otherwise clear its highlight.
                _selectedPanel.BackColor = System.Drawing.Color.Orange;
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                var messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// カラーセットパネル ダブルクリックイベント
        /// カラーセットパネルのダブルクリックした時、
        /// 配色を設定し、カラーセット画面を終了する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColorSet_DblClick(object sender, EventArgs e)
        {
            // Finds the plate with the same nesting rules as the hover handlers, then reads its
            // Tag to get the pattern id. For example, double-clicking lblText3 goes up to
            // pnlBackColor3 and then pnlPlate3, whose Tag of 2 selects index 2 of each array.
            try
            {
                Panel panel;
                Panel pnlColorSet;
                Panel pnlPlate;
                Label lbl;
                if (sender.GetType().FullName.Equals(typeof(Panel).FullName))
                {
                    pnlPlate = (Panel)sender;
                    if (pnlPlate.Name.IndexOf("Plate") > 0)
                    {
                        // The Tag holds the index that SetPatternColor assigned; under the
                        // standard theme only plate 0 gets one, and the hidden plates cannot be
                        // clicked.
                        _patternId = AdvanceUtil.ConvInt(pnlPlate.Tag);
                        panel = pnlPlate;
                    }
                    else
                    {
                        // Here the sender is the inner color panel, so its parent plate supplies
                        // both the highlight target and the Tag.
                        pnlColorSet = (Panel)pnlPlate.Parent;
                        panel = pnlColorSet;
                        _patternId = AdvanceUtil.ConvInt(pnlColorSet.Tag);
                    }
                }
                else
                {
                    lbl = (Label)sender;
                    panel = (Panel)lbl.Parent;
                    pnlColorSet = (Panel)panel.Parent;
                    panel = pnlColorSet;
                    _patternId = AdvanceUtil.ConvInt(pnlColorSet.Tag);
                }
                
                // Selection swaps before closing so the highlight stays consistent with
                // _patternId.
                _selectedPanel.BackColor = SystemColors.Control;
                _selectedPanel = panel;
                _selectedPanel.BackColor = System.Drawing.Color.Orange;

                // Copies the colors currently painted on the chosen preview, which SetPatternColor
                // loaded, into AdvanceProperties. This block matches btnConfig_Click, and the two
                // must change together.
                AdvanceProperties.EditBackColor = _back[_patternId].BackColor;
                AdvanceProperties.TextColor = _text[_patternId].ForeColor;
                AdvanceProperties.LinkNoVisitColor = _linkUnVisit[_patternId].ForeColor;
                AdvanceProperties.LinkSelectColor = _linkSelect[_patternId].ForeColor;
                AdvanceProperties.LinkExistVisitColor = _linkVisited[_patternId].ForeColor;
                // Closes the dialog right after applying, so a double click both selects and
                // confirms.
                Close();
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                var messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// カラーセットパネル シングルクリックイベント
        /// カラーセットパネルのシングルクリックした時、
        /// 当該パターンを選択状態にする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColorSet_Click(object sender, EventArgs e)
        {
            // Same lookup as the double-click handler, but it only moves the selection, so
            // applying is left to the Config button.
            try
            {
                Panel panel;
                Panel pnlColorSet;
                Panel pnlPlate;
                Label lbl;
                if (sender.GetType().FullName.Equals(typeof(Panel).FullName))
                {
                    pnlPlate = (Panel)sender;
                    if (pnlPlate.Name.IndexOf("Plate") > 0)
                    {
                        _patternId = AdvanceUtil.ConvInt(pnlPlate.Tag);
                        panel = pnlPlate;
                    }
                    else
                    {
                        pnlColorSet = (Panel)pnlPlate.Parent;
                        panel = pnlColorSet;
                        _patternId = AdvanceUtil.ConvInt(pnlColorSet.Tag);
                    }
                }
                else
                {
                    lbl = (Label)sender;
                    panel = (Panel)lbl.Parent;
                    pnlColorSet = (Panel)panel.Parent;
                    panel = pnlColorSet;
                    _patternId = AdvanceUtil.ConvInt(pnlColorSet.Tag);
                }

                // Unhighlight the previous plate before switching so that only one plate stays
                // orange.
                _selectedPanel.BackColor = SystemColors.Control;
                _selectedPanel = panel;
                _selectedPanel.BackColor = System.Drawing.Color.Orange;
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                var messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// キャンセルボタン クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching AdvanceProperties; the designer also makes this the form's
            // CancelButton, so Esc takes the same path.
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                var messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 設定ボタン クリックイベント
        /// 配色を設定し、カラーセット画面を終了する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // _patternId is 0 after load or a theme change, and otherwise it is the index of
                // the last clicked plate.
                AdvanceProperties.EditBackColor = _back[_patternId].BackColor;
                AdvanceProperties.TextColor = _text[_patternId].ForeColor;
                AdvanceProperties.LinkNoVisitColor = _linkUnVisit[_patternId].ForeColor;
                AdvanceProperties.LinkSelectColor = _linkSelect[_patternId].ForeColor;
                AdvanceProperties.LinkExistVisitColor = _linkVisited[_patternId].ForeColor;
                Close();
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                var messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }
        #endregion event handler
        #region mothod
        /// <summary>
        /// パターン配色 設定
        /// </summary>
        /// <param name="themeId"></param>
        private void SetPatternColor(int themeId)
        {
            // Looks up the theme's list in the Hashtable; a missing key yields null, and a list
            // with fewer entries than needed makes the indexer throw, and both end in the catch
            // below.
            try
            {
                ArrayList colorSet = (ArrayList)_colorSet[themeId];
                ColorSetData set;

                // The standard theme uses only the first color set: plate 0 is filled and shown,
                // and plates 1 to 5 are hidden.
                if (themeId == THEME_STANDARD)
                {
                    for (int i = 0; i < MAX_PATTERN; i++)
                    {
                        if (i == 0)
                        {
                            _plate[i].Visible = true;
                            // Storing the index on the plate is how the click handlers map a plate
                            // back to its pattern id.
                            _plate[i].Tag = i;
                            set = (ColorSetData)colorSet[i];
                            _back[i].BackColor = set.BackColor.ColorValue;
                            _text[i].ForeColor = set.TextColor.ColorValue;
                            _linkUnVisit[i].ForeColor = set.LinkUnVisitColor.ColorValue;
                            _linkSelect[i].ForeColor = set.LinkSelectColor.ColorValue;
                            _linkVisited[i].ForeColor = set.LinkVisitedColor.ColorValue;
                        }
                        else
                        { _plate[i].Visible = false; }
                    }
                }
                else
                {
                    // Every other theme needs at least six ColorSetData entries, one for each
                    // plate, in plate order.
                    for (int i = 0; i < MAX_PATTERN; i++)
                    {
                        _plate[i].Visible = true;
                        _plate[i].Tag = i;
                        set = (ColorSetData)colorSet[i];
                        _back[i].BackColor = set.BackColor.ColorValue;
                        _text[i].ForeColor = set.TextColor.ColorValue;
                        _linkUnVisit[i].ForeColor = set.LinkUnVisitColor.ColorValue;
                        _linkSelect[i].ForeColor = set.LinkSelectColor.ColorValue;
                        _linkVisited[i].ForeColor = set.LinkVisitedColor.ColorValue;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                var messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }
        #endregion method
    }
}
