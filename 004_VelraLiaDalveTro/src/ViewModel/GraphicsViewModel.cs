using VelraLia.DalveTro.Model;

namespace VelraLia.DalveTro.ViewModel
{
    /// <summary>
    /// Represents the data of the GraphicsView.
    /// </summary>
    public class GraphicsViewModel : BaseViewModel
    {
        private ServToolModel _modelServTool;

        /// <summary>
        /// Constructor
        /// </summary>
        public GraphicsViewModel()
        {
            _modelServTool = ServToolModel.Instance;
        }
    }
}
