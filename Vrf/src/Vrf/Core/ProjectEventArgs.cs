using System;
using LanriDor;

namespace Vrf.Core
{
    /// <summary>
    /// Информация о проекте
    /// </summary>
    public sealed class ProjectEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the project that was replaced and the one that replaced it; both are fixed at
        /// construction, and either may be null if the caller passes null.
        /// </summary>
        private readonly TProject _oldProject;
        private readonly TProject _newProject;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="oldProject"></param>
        /// <param name="newProject"></param>
        public ProjectEventArgs(TProject oldProject, TProject newProject)
        {
            _oldProject = oldProject;
            _newProject = newProject;
        }

        /// <summary>
        /// Предыдущий проект
        /// </summary>
        public TProject OldProject
        {
            get
            {
                return _oldProject;
            }
        }

        /// <summary>
        /// Новый проект
        /// </summary>
        public TProject NewProject
        {
            get
            {
                return _newProject;
            }
        }
    }
}
