/*
 * Declares four nested delegate types inside the partial control class; each returns void and
 * takes either nothing or a single bool.
 */
using System.Windows.Forms;

namespace DalnoTra
    {
    public partial class ConfigurationDetailsControl : UserControl, BusinessDetailsInterface
        {
        #region "Delegates & Event handlers"

        public delegate void BusinessDetailsUpdatedHandler();

        public delegate void PrintPreviewClickedHandler(bool AsDeliveryNote);

        public delegate void UndoEnabledHandler(bool Enabled);

        public delegate void VerifyCompanyFileHandler();

        #endregion
        }
    }
