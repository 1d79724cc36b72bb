using System.Threading.Tasks;

namespace TaltaTor.Core.Cleaner
{
    /// <summary>
    /// Removes data the device no longer needs: old models, entities and products, closed events
    /// and instances, unused user lists and the files of closed instances.
    /// </summary>
    public interface ICleaner
    {
        void CleanOldModels();

        void CleanOldEntities();

        void CleanOldProducts();

        void CleanEvents();

        void CleanDirtyEventsObject();

        void CleanInstances();

        Task CleanResources();

        void CleanUserList();

        int GetNumberOfInstanceToDelete();
    }
}
