using VelraLia.DalveTro.Model;

namespace VelraLia.DalveTro.ViewModel
{
    /// <summary>
    /// Represents the data of the AppliancePropertiesView.
    /// </summary>
    public class AppliancePropertiesViewModel : BaseViewModel
    {
        private ServToolModel _modelServTool;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public AppliancePropertiesViewModel()
        {
            _modelServTool = ServToolModel.Instance;
        }
    }
}
