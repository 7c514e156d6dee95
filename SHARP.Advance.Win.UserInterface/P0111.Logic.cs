/*
 * Thin layer between the P0111 form and DtModuleFreeDataAccess: the instance methods pass straight
 * through, and two static helpers decide between new and edit mode and check the HTML length.
 */
using System;
using AxTeldaDex;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    class P0111Logic
    { 
        #region private variables
        private DtModuleFreeDataAccess _dmfda;
        #endregion

        #region constructor
        public P0111Logic() 
        {
            _dmfda = new DtModuleFreeDataAccess();
        }
        #endregion

        public void SetHtml(AxBrilevexWeCtl as6, DtModuleFreeData dmfd)
        {
            _dmfda.SetHtml(as6, dmfd);
        }

        public void Insert(DtModuleFreeData dmfd, SHARP.Advance.Win.Common.AdvanceDataAcccessUtil dac)
        {
            _dmfda.Insert(dmfd, dac);
        }

        public void Update(DtModuleFreeData dmfd, SHARP.Advance.Win.Common.AdvanceDataAcccessUtil dac)
        {
            _dmfda.Update(dmfd, dac);
        }

        public int GetModuleId(int siteId)
        {
            return _dmfda.GetModuleId(siteId);
        }

        /// <summary>
        /// A module id in AdvanceProperties equal to string.Empty means the form adds a module
        /// rather than editing one.
        /// </summary>
        public static bool IsNew()
        {
            return SHARP.Advance.Win.Common.AdvanceProperties.ModuleId.Equals(string.Empty);
        }

        public static bool IsLengthForHtml(string html)
        {
            bool isValid = false;

            // Null HTML counts as empty and passes; a length equal to Const.STRING_MAX_LENGTH is
            // still accepted, and only longer text fails.
            if (html == null)
            {
                html = string.Empty;
            }

            if (html.Length > Const.STRING_MAX_LENGTH)
            {
                isValid = false;
            }
            else
            {
                isValid = true;
            }

            return isValid;
        }
    }
}
