/*
 * Declares the private delegate signatures the ZadaciCTL user control uses to load an order-task
 * aggregate, lock or unlock a grid, show a status message, refresh rows by a list of IDs and
 * confirm an action on an entity, along with the enum of control states.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Telerik.WinControls.UI;

namespace ValtaTor
{
    public partial class ZadaciCTL : UserControl
    {
        #region Definitions
        private delegate void loadZadatakDelegate(MSWData.Zadaci.PorudzbineZadaciAgregat porudzbinaZadatak);
        private delegate void rgvLockToggleDelg(bool lockit);
        private delegate void refreshUpdateStatusDelg(string message);
        private delegate void refreshGridRowsDelg(List<int> refpIDs);
        private delegate bool confirmActionDelegate(object entity, string message, bool confirmOnly);

        /// <summary>
        /// The values are explicit, and nedefinisan is 0, so a field of this enum that is never
        /// assigned starts as nedefinisan.
        /// </summary>
        private enum ctlStates
        {
            nedefinisan = 0,
            editable = 1,
            locked = 2,
            neveredit = 3
        }
        #endregion


        

    }
   
    
}
