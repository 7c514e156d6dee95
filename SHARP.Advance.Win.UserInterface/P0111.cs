/*
 * Dialog for adding or editing a free-HTML module, with a name box and an HTML editor control.
 * Load picks the mode from P0111Logic.IsNew, then either loads the template or fills the editor
 * and the name from the database into _dmfd. Save validates the name and the HTML, then inserts or
 * updates through P0111Logic on one data-access object and schedules a job before closing. The
 * handlers log exceptions and show a generic error message instead of letting them escape.
 */
using System;
using System.Windows.Forms;
using AxTeldaDex;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// P0111 - モジュールの追加
    /// </summary>
    public partial class P0111 : BasePopUpForm
    {
        #region constants
        private const string MESSAGE_ID_I001 = "I001";
        private const string MESSAGE_ID_W021 = "W021";
        private const string MESSAGE_ID_W003 = "W003";
        private const string MESSAGE_ID_W066 = "W066";
        #endregion

        #region private variables
        private P0111Logic _pLogic;
        private Logging log;
        #endregion

        #region form members

        /// <summary>
        /// Created in the constructor, so its site and module ids are the ones in AdvanceProperties
        /// when the form is built; Load and Save both read and fill this same object.
        /// </summary>
        private DtModuleFreeData _dmfd;
        private bool _isNew;

        #endregion

        #region constructor
        public P0111()
        {
            InitializeComponent();
            // The editor control is prepared right after InitializeComponent creates it and before
            // Load uses it.
            AdvanceActiveSquareUtil.InitializeHtmlEditor(as6FreeConfig);
            _pLogic = new P0111Logic(); 
            log = new Logging(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

            _dmfd = new DtModuleFreeData();
            _isNew = false;
        }
        #endregion

        #region form event
        private void P0111_Load(object sender, EventArgs e)
        {
            try {
                // The mode is fixed here and reused by Save, so a later change to
                // AdvanceProperties does not switch between insert and update.
                _isNew = P0111Logic.IsNew();

                if (_isNew)
                {
                    AdvanceActiveSquareUtil.SetTemplateFile(as6FreeConfig);
                    txtName.Text = string.Empty;
                }
                else
                {
                    _pLogic.SetHtml(as6FreeConfig, _dmfd);
                    // SetHtml has already filled _dmfd.ModuleName at this point; trimming removes
                    // leading and trailing spaces from the stored name.
                    txtName.Text = _dmfd.ModuleName.Trim();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                base.Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                #region check value
                AdvanceMessageBox ambPropertyItem = new AdvanceMessageBox();

                bool isValid = true;

                // The HTML is converted once and reused both for the length check and as the value
                // that is saved.
                string html = AdvanceActiveSquareUtil.ConvertSiteBase(as6FreeConfig);
                // The checks run in order, and only the first failure shows a message: an empty
                // name, or one flagged by IsValidMasterData, gives W003; overlong HTML gives W021;
                // a disallowed local file path gives W066.
                if ( string.IsNullOrEmpty(this.txtName.Text.Trim()) 
                    || AdvanceUtil.IsValidMasterData(this.txtName.Text, true) )
                {
                    string[] msgParams = new string[] { "機能名" , Environment.NewLine 
                                    + "・必ず入力してください。" + Environment.NewLine
                                    + "・制御文字は使えません。"
                    };
                    ambPropertyItem.Show(MESSAGE_ID_W003, msgParams);
                    isValid = false;
                }
                else if (!P0111Logic.IsLengthForHtml(html))
                {
                    ambPropertyItem.Show(MESSAGE_ID_W021);
                    isValid = false;
                } else if (!AdvanceActiveSquareUtil.IsAllowLocalFilePath(as6FreeConfig)) {
                    ambPropertyItem.Show(MESSAGE_ID_W066);
                    isValid = false;
                }
                #endregion

                #region udpate
                if (isValid)
                {

                    AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();

                    // The same dac that opens the transaction here is passed on to the insert or
                    // update and to JobSchedule.Schedule.
                    dac.BeginTrans();

                    if (_isNew)
                    {
                        // A new id is taken only in insert mode; in edit mode the id captured at
                        // construction stays in place.
                        _dmfd.ModuleId = _pLogic.GetModuleId(_dmfd.SiteId);
                        _dmfd.ModuleName = txtName.Text.Trim();
                        _dmfd.Html = html;
                        _pLogic.Insert(_dmfd, dac);
                    }
                    else
                    {
                        _dmfd.ModuleName = txtName.Text.Trim();
                        _dmfd.Html = html;
                        _pLogic.Update(_dmfd, dac);
                    }

                    #region startup schedule
                    JobSchedule js = new JobSchedule();
                    js.Schedule("P0111", dac);
                    #endregion

                    ambPropertyItem.Show(MESSAGE_ID_I001);
                    base.Close();
                }
                #endregion
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// The editor is shut down before it is disposed; failures here are only logged, with no
        /// message box.
        /// </summary>
        private void P0111_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                AdvanceActiveSquareUtil.CloseHtmlEditor(as6FreeConfig);
                as6FreeConfig.Dispose();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        #endregion
    }
}
