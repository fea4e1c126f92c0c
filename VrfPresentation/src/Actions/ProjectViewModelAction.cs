using Vrf.Actions;
using Vrf.Presentation.ViewModels;

namespace Vrf.Presentation.Actions
{
    /// <summary>
    /// Represents a base implementation of the <see cref="ActionBase"/> class. Provides access to a <see cref="ProjectViewModel"/>. 
    /// </summary>
    public abstract class ProjectViewModelAction : ActionBase
    {
        /// <summary>
        /// Base for actions that operate on a project.
        /// </summary>
        private readonly ProjectViewModel _projectViewModel;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectViewModelAction"/> class.
        /// </summary>
        /// <param name="projectViewModel">Project associated with the action.</param>
        protected ProjectViewModelAction(ProjectViewModel projectViewModel)
        {
            _projectViewModel = projectViewModel;
        }

        /// <summary>
        /// Project associated with the action.
        /// </summary>
        protected ProjectViewModel ProjectViewModel { get { return _projectViewModel; } }

    }
}
