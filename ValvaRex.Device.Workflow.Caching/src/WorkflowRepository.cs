/*
 * Hands out one shared repository object, created the first time Instance is read. Through that
 * object it gives access to a single manager initializer, state repository and cache. Each of
 * these is built on its first property read and reused on every later read.
 */
namespace ValvaRex.Device.Workflow.Caching
{
	/// <summary>
    /// Provides access to on-device cache repository (repository pattern). 
    /// </summary>
    public class WorkflowRepository
    {
		#region Class interface
		static private WorkflowRepository _Instance=null;

		/// <summary>
		/// Private, so Instance is the only place a repository gets created.
		/// </summary>
		private WorkflowRepository(){}
		public static WorkflowRepository Instance
		{
			// Creates the repository only while _Instance is still null; later reads return that
			// same object.
			get { if(_Instance == null) _Instance = new WorkflowRepository(); return _Instance; }
		}
		public WorkflowManagerInitializer WorkflowManagerInitializer
		{
			get { if (_WorkflowManagerInitializer == null) _WorkflowManagerInitializer = new WorkflowManagerInitializer(); return _WorkflowManagerInitializer; }
		}
		public WorkflowStateRepository WorkflowStateRepository
        {
            get { if (_WorkflowStateRepository == null) _WorkflowStateRepository = new WorkflowStateRepository(); return _WorkflowStateRepository; }
        }
		public WorkflowCache WorkflowCache
        {
            get { if (_WorkflowCache == null) _WorkflowCache = new WorkflowCache(); return _WorkflowCache; }
        }
		#endregion
		
		#region Class members
		/// <summary>
		/// These three stay null until their matching property is read.
		/// </summary>
		private WorkflowStateRepository _WorkflowStateRepository = null;
		private WorkflowManagerInitializer _WorkflowManagerInitializer = null;
		private WorkflowCache _WorkflowCache = null;
		#endregion
	}
}
