/*
 * Forwards reads and updates unchanged to a DtModulePageLinkDataAccess created in the constructor.
 * Update passes along the caller's data-access helper.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	internal class P0114Logic
	{
		private DtModulePageLinkDataAccess _dmplda;

		public P0114Logic()
		{
			this._dmplda = new DtModulePageLinkDataAccess();
		}

		public DtModulePageLinkData GetModuleData(DtModulePageLinkData dmpld)
		{
            return _dmplda.GetModuleData(dmpld);
		}

        public void Update(DtModulePageLinkData dmpld,AdvanceDataAcccessUtil dac)
        {
            _dmplda.Update(dmpld,dac);
        }
	}

}
