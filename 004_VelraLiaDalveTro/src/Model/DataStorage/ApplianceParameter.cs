/*
 * Abstract base whose only constructor is protected, so only subclasses create instances.
 */
namespace VelraLia.DalveTro.Model.DataStorage
{
    public abstract class ApplianceParameter
    {
        #region constructor

        protected ApplianceParameter()
        {
        }

        #endregion
    }
}
