/*
 * Edits a slide show module: its title, a switch interval and up to eight image slots. Each slot
 * joins a file-picker button, a bordered panel, a preview picture box, a name label and a delete
 * checkbox, all kept at the same index in five parallel arrays. On load, stored data fills the
 * slots; the checkboxes drive one bulk-delete button. On save, the title is checked, filled paths
 * are packed to the front and, if at least one image is set, written in a transaction and a job is
 * scheduled. Preview bitmaps are disposed when the form closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using SHARP.Advance.Win.UserControls;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    public partial class P0120 : BasePopUpForm
    {
        /// <summary>
        /// Loads the stored module data, fills the interval list and writes updates.
        /// </summary>
        private P0120Logic _pLogic;

        private Logging log;

        /// <summary>
        /// Stored image paths are relative to this folder; InitImages joins them with it only to
        /// check that the file still exists.
        /// </summary>
        private String localFolder = AdvanceProperties.SitePath + "local" + Path.DirectorySeparatorChar;

        /// <summary>
        /// These five arrays are parallel: index 0 is slot 1 and index 7 is slot 8, and every loop
        /// in this form uses one array's length to index all the others.
        /// </summary>
        private Panel[] _plate;
        private PictureBox[] _image;
        private Label[] _fileName;
        private CheckBox[] _delete;
        private FilePathButton[] _fpb;

        #region MessageCode

        /// <summary>
        /// I001 confirms a save, W003 rejects the title and W030 reports that no image is set.
        /// </summary>
        private const string MSG_ID_I001 = "I001";
        private const string MSG_ID_W003 = "W003";
        private const string MSG_ID_W030 = "W030";

        #endregion

        public P0120()
        {
            InitializeComponent();

            this._pLogic = new P0120Logic();

            log = new Logging(MethodInfo.GetCurrentMethod().DeclaringType);

            // This runs after InitializeComponent, because the designer fields are null until
            // then.
            this._fpb = new FilePathButton[] {
                fpbImage1, fpbImage2, fpbImage3, fpbImage4,
                fpbImage5, fpbImage6, fpbImage7, fpbImage8 };

            this._plate = new Panel[] {
                pnlPlate1, pnlPlate2, pnlPlate3, pnlPlate4,
                pnlPlate5, pnlPlate6, pnlPlate7, pnlPlate8 };

            this._image = new PictureBox[] {
                picImage1, picImage2, picImage3, picImage4,
                picImage5, picImage6, picImage7, picImage8 };

            this._fileName = new Label[] {
                lblImageName1, lblImageName2, lblImageName3, lblImageName4,
                lblImageName5, lblImageName6, lblImageName7, lblImageName8 };

            this._delete = new CheckBox[] {
                ckbDel1, ckbDel2, ckbDel3, ckbDel4,
                ckbDel5, ckbDel6, ckbDel7, ckbDel8 };
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// The interval list must be built before SelectedValue is set, or there is no item for the
        /// stored value to match. The delete button starts disabled because InitImages unchecks
        /// every box.
        /// </summary>
        private void P0120_Load(object sender, EventArgs e)
        {
            try
            {
                DtModuleSlideShowData dataset = new DtModuleSlideShowData();
                dataset = this._pLogic.GetModuleData(dataset);
                txtTitle.Text = dataset.Title;

                this._pLogic.CreateIntervalList(cmbInterval);
                cmbInterval.SelectedValue = dataset.Interval;

                this.InitImages(dataset);

                btnImageDelete.Enabled = false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// Each slot is enabled only when a path is stored and that file exists under localFolder.
        /// For example, a stored "a.png" that is missing from the folder leaves the slot empty and
        /// disabled. ImagePathArray and ImageNameArray are read at indexes 0 to 7, so both need at
        /// least eight entries.
        /// </summary>
        private void InitImages(DtModuleSlideShowData dmssd)
        {
            for (int index = 0; index < this._plate.Length; index++)
            {
                // This link lets btnImageDelete clear the preview later through the button.
                this._fpb[index].PreviewControl = this._image[index];

                if (dmssd.ImagePathArray[index].Equals(string.Empty))
                {
                    this._plate[index].Enabled = false;

                    this._fpb[index].FilePath = string.Empty;
                    this._fileName[index].Text = string.Empty;
                }
                else
                {
                    string fullPathAndFileName = this.localFolder + dmssd.ImagePathArray[index];

                    if (File.Exists(fullPathAndFileName))
                    {
                        this._plate[index].Enabled = true;

                        // FilePath keeps the relative stored path, not the full path that was
                        // checked.
                        this._fpb[index].FilePath = dmssd.ImagePathArray[index];
                        this._fileName[index].Text = dmssd.ImageNameArray[index];
                    }
                    else
                    {
                        this._plate[index].Enabled = false;

                        this._fpb[index].FilePath = string.Empty;
                        this._fileName[index].Text = string.Empty;
                    }
                }

                _delete[index].Checked = false;
            }
        }

        /// <summary>
        /// One handler serves all eight checkboxes. Checking a box enables deletion at once;
        /// unchecking rescans every box, since others may still be checked. For example, with boxes
        /// 2 and 5 checked, unchecking 2 finds 5 and keeps the button enabled.
        /// </summary>
        private void CheckedChange(object sender, EventArgs e)
        {
            try
            {
                CheckBox chk = (CheckBox)sender;

                if (chk.Checked)
                {
                    btnImageDelete.Enabled = true;
                }
                else
                {
                    bool isChecked = false;
                    for (int index = 0; index < this._delete.Length; index++)
                    {
                        if (this._delete[index].Checked)
                        {
                            isChecked = true;
                            break;
                        }
                    }

                    btnImageDelete.Enabled = isChecked;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// Setting Checked to false inside the loop raises CheckedChange, so once the last marked
        /// slot is cleared the delete button disables itself.
        /// </summary>
        private void btnImageDelete_Click(object sender, EventArgs e)
        {
            try
            {
                for (int index = 0; index < this._delete.Length; index++)
                {
                    if (this._delete[index].Checked)
                    {
                        this._fpb[index].FilePath = string.Empty;
                        this._fpb[index].PreviewControl.Image = null;

                        this._delete[index].Checked = false;
                        this._fileName[index].Text = string.Empty;
                        this._plate[index].Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// The sender is the inner button, so its Parent is the FilePathButton. Tag "1" to "8"
        /// minus one gives the slot index: Tag "3" gives index 2.
        /// </summary>
        private void FileSelected(object sender, EventArgs e)
        {
            try
            {
                Button btnOk = (Button)sender;
                FilePathButton fpb = (FilePathButton)btnOk.Parent;

                int fpbIndex = AdvanceUtil.ConvInt(fpb.Tag) - 1;

                this._plate[fpbIndex].Enabled = true;
                this._delete[fpbIndex].Checked = false;

                string fileName = fpb.FilePath;
                // Only the text after the last "/" is shown: "img/a.png" becomes "a.png". With no
                // "/", LastIndexOf returns -1, so the whole path is shown.
                this._fileName[fpbIndex].Text = fileName.Substring(fileName.LastIndexOf("/") + 1);
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// Uses the same Tag-to-index mapping as FileSelected. The slot is reset as a delete would
        /// reset it, but FilePath is left to the button itself.
        /// </summary>
        private void FileCleared(object sender, EventArgs e)
        {
            try
            {
                Button btnCancel = (Button)sender;
                FilePathButton fpb = (FilePathButton)btnCancel.Parent;

                int fpbIndex = AdvanceUtil.ConvInt(fpb.Tag) - 1;

                this._delete[fpbIndex].Checked = false;
                this._fileName[fpbIndex].Text = string.Empty;
                this._plate[fpbIndex].Enabled = false;
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                AdvanceMessageBox msgBox = new AdvanceMessageBox();

                // The check runs on the untrimmed text, while the stored title is trimmed below.
                if (AdvanceUtil.IsValidMasterData(this.txtTitle.Text, true))
                {
                    msgBox.Show(MSG_ID_W003, "スライドショータイトル", "\n・制御文字は使えません。");
                    this.txtTitle.Focus();
                    this.txtTitle.SelectAll();

                    return;
                }

                DtModuleSlideShowData data = new DtModuleSlideShowData();

                data.Title = this.txtTitle.Text.Trim();
                data.Interval = AdvanceUtil.ConvInt(this.cmbInterval.SelectedValue);

                // arrayIndex grows only for filled slots, so gaps close up. If only slots 1 and 3
                // hold paths, they are stored at positions 0 and 1.
                int arrayIndex = 0;
                for (int index = 0; index < this._fpb.Length; index++)
                {
                    if (!string.IsNullOrEmpty(this._fpb[index].FilePath))
                    {
                        data.SetImagePath(arrayIndex, this._fpb[index].FilePath);
                        arrayIndex++;
                    }
                }

                // When no slot holds a path, nothing is written and the form stays open after the
                // W030 warning.
                if (this.IsConfigImage())
                {
                    AdvanceDataAcccessUtil util = new AdvanceDataAcccessUtil();
                    util.BeginTrans();

                    // The update and the job schedule share util, so both run inside the
                    // transaction begun above.
                    this._pLogic.Update(data, util);

                    // ジョブスケジュール
                    JobSchedule js = new JobSchedule();
                    js.Schedule("P0120", util);

                    // 更新完了メッセージ
                    msgBox.Show(MSG_ID_I001);

                    this.Close();
                }
                else
                {
                    msgBox.Show(MSG_ID_W030);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// Returns true at the first slot whose FilePath is not empty, and false when all eight are
        /// empty.
        /// </summary>
        private bool IsConfigImage()
        {
            bool isConfigImage = false;

            for (int index = 0; index < this._fpb.Length; index++)
            {
                if (!this._fpb[index].FilePath.Equals(string.Empty))
                {
                    isConfigImage = true;
                    break;
                }
            }

            return isConfigImage;
        }

        /// <summary>
        /// Disposes each preview bitmap and clears the reference. Errors are only logged here,
        /// because the form is already closed.
        /// </summary>
        private void P0120_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (picImage1.Image != null)
                {
                    picImage1.Image.Dispose();
                    picImage1.Image = null;
                }

                if (picImage2.Image != null)
                {
                    picImage2.Image.Dispose();
                    picImage2.Image = null;
                }

                if (picImage3.Image != null)
                {
                    picImage3.Image.Dispose();
                    picImage3.Image = null;
                }

                if (picImage4.Image != null)
                {
                    picImage4.Image.Dispose();
                    picImage4.Image = null;
                }

                if (picImage5.Image != null)
                {
                    picImage5.Image.Dispose();
                    picImage5.Image = null;
                }

                if (picImage6.Image != null)
                {
                    picImage6.Image.Dispose();
                    picImage6.Image = null;
                }

                if (picImage7.Image != null)
                {
                    picImage7.Image.Dispose();
                    picImage7.Image = null;
                }

                if (picImage8.Image != null)
                {
                    picImage8.Image.Dispose();
                    picImage8.Image = null;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}
