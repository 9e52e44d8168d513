using VelraLia.DalveTro.Model;

namespace VelraLia.DalveTro.ViewModel
{
    /// <summary>
    /// Represents the data of the OfflineGraphicsView.
    /// </summary>
    public class OfflineGraphicsViewModel : BaseViewModel
    {
        private ServToolModel _modelServTool;

        /// <summary>
        /// Constructor
        /// </summary>
        public OfflineGraphicsViewModel()
        {
            _modelServTool = ServToolModel.Instance;
        }
    }
}
